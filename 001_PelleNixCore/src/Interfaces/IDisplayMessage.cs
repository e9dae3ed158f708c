/*
 * Contract for showing error, warning, info and success messages; each takes a time argument that
 * defaults to 5.
 */
namespace PelleNix.Core.Interfaces;

    public interface IDisplayMessage
    {
        void ShowMessageError(string message, int time = 5);

        void ShowMessageWarning(string message, int time = 5);

        void ShowMessageInfo(string message, int time = 5);

        void ShowMessageSuccess(string message, int time = 5);
    }
