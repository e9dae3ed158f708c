/*
 * Holds one route point for binding. Each attributed field produces a property that raises change
 * notifications, so values set after the item is listed update the view.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.Enums;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Entities.Models;

namespace SylaLor.Core.Features
{
  public partial class VehicleRoute : BaseModel
  {
    [ObservableProperty]
    private int _index;

    [ObservableProperty]
    private DateTime _time;

    [ObservableProperty]
    private double _lat;

    [ObservableProperty]
    private double _lng;

    /// <summary>
    /// Address starts empty and is filled in on tap, so that change needs the notification to reach
    /// the view.
    /// </summary>
    [ObservableProperty]
    private string _address;

    [ObservableProperty]
    private StateType _stateType;

    [ObservableProperty]
    private string _stateText;

    [ObservableProperty]
    public ColorRoute _color;

    [ObservableProperty]
    private int _velocity;

    [ObservableProperty]
    private int _state;

    [ObservableProperty]
    private double _km;

    [ObservableProperty]
    private double _kmgps;

    [ObservableProperty]
    private IconCode _iconCode;

    [ObservableProperty]
    private int _rpm;
    
    [ObservableProperty]
    private int _duration;
  }
}
