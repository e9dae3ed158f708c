/*
 * Plain data holder pairing a vehicle ID with float coordinates, an optional address and a flag.
 */
namespace SylaLor.Core.Features;

public class VehicleAddress
{
public long VehicleID { get; set; }
public float Lat { get; set; }
public float Lng { get; set; }
public string? Address { get; set; }
public bool IsGetAddress { get; set; }
}
