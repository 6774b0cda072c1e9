/*
 * Hosts a web-view map and connects it to bindable club-selection and viewport state. Calls toward
 * the map, such as zooming, centring and selecting or clearing a club, go through a handling
 * service that each view creates for itself. Raw messages from the web view are checked by the
 * same service and then update SelectedItem, MapCenter, ZoomLevel or IsInitialized and run the
 * click or region command. Because SelectedItem has a change handler, a club chosen on the map and
 * a club set through a binding both end in the same select call on the service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core.DTO.MapBox;
using LORVINOR.Core.DTO.MapboxWebView;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Interfaces.Mapbox;
using LORVINOR.Core.ServiceProviders;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.DX.ChooseClub.Models;

namespace BradeNor.DX.CustomControls;

public partial class DXMapView : ContentView
{
    private readonly IMapboxHandlingService _mapboxHandlingService;

    public static readonly BindableProperty InitialMapCenterProperty = BindableProperty.Create(nameof(InitialMapCenter), typeof(LatLong), typeof(DXMapView), default(LatLong));
    public static readonly BindableProperty InitialZoomLevelProperty = BindableProperty.Create(nameof(InitialZoomLevel), typeof(double), typeof(DXMapView), default(double));
    public static readonly BindableProperty MapCenterProperty = BindableProperty.Create(nameof(MapCenter), typeof(LatLong), typeof(DXMapView), default(LatLong));
    /// <summary>
    /// The handler runs only when the value changes, so setting the already selected club again
    /// does not send the selection again.
    /// </summary>
    public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(IClubItem), typeof(DXMapView), defaultValue: default(IClubItem), propertyChanged: OnSelectedItemChanged);
    public static readonly BindableProperty IsInitializedProperty = BindableProperty.Create(nameof(IsInitialized), typeof(bool), typeof(DXMapView), defaultValue: false);
    /// <summary>
    /// ZoomLevel and MapCenter are written back from idle messages, so a two-way binding receives
    /// the map's current viewport.
    /// </summary>
    public static readonly BindableProperty ZoomLevelProperty = BindableProperty.Create(nameof(ZoomLevel), typeof(double), typeof(DXMapView), default(double));
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable<BffBaseClub>), typeof(DXMapView), default(IEnumerable<BffBaseClub>));
    public static readonly BindableProperty ClubClickedCommandProperty = BindableProperty.Create(nameof(ClubClickedCommand), typeof(ICommand), typeof(DXMapView), default(ICommand));
    public static readonly BindableProperty RegionDidChangeCommandProperty = BindableProperty.Create(nameof(RegionDidChangeCommand), typeof(ICommand), typeof(DXMapView), default(ICommand));

    public LatLong InitialMapCenter { set => SetValue(InitialMapCenterProperty, value); }
    public double InitialZoomLevel { set => SetValue(InitialZoomLevelProperty, value); }
    public LatLong MapCenter { get => (LatLong)GetValue(MapCenterProperty); set => SetValue(MapCenterProperty, value); }
    public IClubItem SelectedItem { get => (IClubItem)GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
    public bool IsInitialized { set => SetValue(IsInitializedProperty, value); }
    public double ZoomLevel { get => (double)GetValue(ZoomLevelProperty); set => SetValue(ZoomLevelProperty, value); }
    public IEnumerable<BffBaseClub> ItemsSource { set => SetValue(ItemsSourceProperty, value); }
    public ICommand ClubClickedCommand { get => (ICommand)GetValue(ClubClickedCommandProperty); set => SetValue(ClubClickedCommandProperty, value); }
    public ICommand RegionDidChangeCommand { get => (ICommand)GetValue(RegionDidChangeCommandProperty); set => SetValue(RegionDidChangeCommandProperty, value); }

    public DXMapView()
    {
        InitializeComponent();
        System.Diagnostics.Debug.WriteLine("Hello World!");

        _mapboxHandlingService = new MapboxHandlingService();
    }

    public void AdjustZoom(ZoomOption option)
    {
        _mapboxHandlingService.AdjustMapboxZoom(option);
    }

    public void SetCenter(LatLong center, double zoomLevel)
    {
        _mapboxHandlingService.SetMapboxCenter(center, zoomLevel);
    }

    private void InitializeMapboxMap()
    {
    }

    private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // Throws rather than returning silently if the property is set on any other bindable
        // object.
        if (bindable is not DXMapView mapView)
            throw new InvalidOperationException();

        // Anything that is not an IClubItem, including null, clears the selection on the map.
        if (newValue is IClubItem itemSource)
            mapView.SelectItem(itemSource);
        else
            mapView.UnselectItem();
    }

    private void SelectItem(IClubItem club)
    {
        _mapboxHandlingService.SelectItemOnMapbox(club);
    }

    private void UnselectItem()
    {
        _mapboxHandlingService.UnselectItemOnMapbox();
    }

    private void OnRawMessageReceived(object sender, HybridWebViewRawMessageReceivedEventArgs e)
    {
        var message = e.Message;

        // Messages the service rejects are dropped before any JSON parsing.
        if (_mapboxHandlingService.IsValidMapboxMessage(message) == false)
            return;

        // These are the keys read from the message's root JSON object; a message without
        // messageName, or with a name that no case matches, is ignored.
        const string messageName = "messageName";
        const string coordinates = "coordinates";
        const string zoomLevel = "zoomLevel";
        var jsonDocument = message.ToPfJsonDocument().RootElement;

        if (jsonDocument.TryGetProperty(messageName, out var messageNameValue))
        {
            switch (messageNameValue.GetString())
            {
                case Constants.HybridMessages.ItemClicked:
                    if (jsonDocument.TryGetProperty(coordinates, out var coordArray))
                    {
                        // Assigning SelectedItem runs OnSelectedItemChanged first, so the service
                        // selects the club on the map before ClubClickedCommand runs with the same
                        // item; without coordinates, neither happens.
                        SelectedItem = coordArray.HandleStringArray().ConvertToClubItem();
                        ClubClickedCommand.Execute(SelectedItem);
                    }
                    break;
                case Constants.HybridMessages.MapIdle:
                    // Centre and zoom are each optional: a missing one keeps its previous value,
                    // and the command still runs.
                    if (jsonDocument.TryGetProperty(coordinates, out var newLatLong))
                        MapCenter = newLatLong.HandleStringArray().ConvertStringArrayCoordinatesToLatLong();

                    if (jsonDocument.TryGetProperty(zoomLevel, out var newZoomLevel))
                        ZoomLevel = newZoomLevel.GetDouble();
                    
                    // Passes an anonymous object, so the command receives a plain object whose
                    // MapCenter and ZoomLevel members it has to read by name.
                    RegionDidChangeCommand.Execute(new { MapCenter, ZoomLevel });
                    break;
                case Constants.HybridMessages.MapInitialized:
                    // IsInitialized is only ever set to true here; nothing in this class resets
                    // it.
                    IsInitialized = true;
                    break;
            }
        }
    }



    /// <summary>
    /// Shape of a GeoJSON Feature: Type is fixed, and the required members must be set in the
    /// object initializer.
    /// </summary>
    private class Feature
    {
        public string Type { get; } = "Feature";
        
        public required Properties Properties { get; set; }
        
        public required Geometry Geometry { get; set; }
    }
    
    private class Properties
    {
        public required string Id { get; set; }

        public required string Name { get; set; }

        public required string Lat { get; set; }

        public required string Long { get; set; }
    }
    
    /// <summary>
    /// A GeoJSON Point whose coordinates are held as strings.
    /// </summary>
    private class Geometry
    {
        public string Type { get; } = "Point";
        
        public required string[] Coordinates { get; set; }
    }

    /// <summary>
    /// Each message carries a MessageName. The geometry form adds coordinates and an optional zoom,
    /// and the two derived forms add either an Id or an access token, a style and a feature list.
    /// </summary>
    private class SimpleHybridMessage
    {
        public required string MessageName { get; set; }
    }

    private class GeometryHybridMessage : SimpleHybridMessage
    {
        public double[] Coordinates { get; set; }

        /// <summary>
        /// Nullable, so a message without a zoom can be told apart from one with zoom 0.
        /// </summary>
        public double? ZoomLevel { get; set; }
    }

    private class JsMapboxHybridMessage : GeometryHybridMessage
    {
        public string Id { get; set; }
    }

    private class DotnetMapboxHybridMessage : GeometryHybridMessage
    {
        public string AccessToken { get; set; }

        public string Style { get; set; }

        public List<Feature> Features { get; set; }
    }
}
