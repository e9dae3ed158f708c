/*
 * Two models for a support questionnaire: SupportDetailModel holds one question with its guide
 * text, order, answer and its selected, enabled and guide-visibility flags, plus a list of
 * Options, each a reason with its own selected and enabled flags. Only the flags and Answer write
 * through the inherited SetProperty; identifiers and texts are plain auto-properties.
 */
using PelleNix.Entities.Models;
using System;
using System.Collections.Generic;

namespace SylaLor.Core.Features
{
    public class SupportDetailModel:BaseModel
    {
        /// <summary>
        /// A new question starts selected.
        /// </summary>
        bool _isSelected = true;

        public SupportDetailModel()
        {
        }

        public Guid ID { get; set; }
        public Guid FK_SupportCategoryID { get; set; }

        public string Questions { get; set; }

        public string Guides { get; set; }

        public int OrderNo { get; set; }

        public string Options { get; set; }

        public bool IsSelected { get { return _isSelected; } set { SetProperty(ref _isSelected, value); } }

        /// <summary>
        /// Guides start hidden.
        /// </summary>
        bool isShowGuides = false;
        public bool IsShowGuides { get { return isShowGuides; } set { SetProperty(ref isShowGuides, value); } }

        string answer;
        public string Answer
        {
            get
            {
                return answer;
            }
            set
            {
                SetProperty(ref answer, value);
            }
        }

        bool isEnabled;
        public bool IsEnabled
        {
            get { return isEnabled; }
            set { SetProperty(ref isEnabled, value); }
        }
        /// <summary>
        /// Starts as an empty list, so a new instance can be iterated or appended to without a null
        /// check.
        /// </summary>
        public List<Core.Features.Options> OptionsDes { get; set; }= new List<Core.Features.Options>();
    }

    public class Options :BaseModel
    {
        public string ReasonID { get; set; }
        public Guid QuestionID { get; set; }

        public string ReasonName { get; set; }
        bool isSelected;
        public bool IsSelected { get { return isSelected; } set { SetProperty(ref isSelected, value); } }
        /// <summary>
        /// A new option starts enabled but unselected.
        /// </summary>
        bool isEnabled = true;
        public bool IsEnabled { get { return isEnabled; }set { SetProperty(ref isEnabled, value); } }

    }
}
