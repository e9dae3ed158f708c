namespace SylaLor.Server;

/// <summary>
/// What the reports read from a vehicle's position reports: runs of a state (driving, stopped,
/// engine on...), distances, fuel changes and driving violations.
/// </summary>
public static class RouteAnalysis
{
    /// <summary>
    /// The speed above which a vehicle is speeding when the request names no limit.
    /// </summary>
    public const int SpeedLimit = 80;

    /// <summary>
    /// A report stands for the time until the next one, but never more than this: a longer gap is
    /// lost signal, not time spent in the report's state.
    /// </summary>
    private static readonly TimeSpan MaxInterval = TimeSpan.FromMinutes(5);

    /// <summary>
    /// The runs of consecutive reports that pass the test. A run ends when the next report (the
    /// first that fails) arrives, or at its own last report at the end of the data.
    /// </summary>
    public static List<Run> Runs(List<RoutePoint> points, Func<RoutePoint, bool> test)
    {
        var runs = new List<Run>();
        for (var i = 0; i < points.Count; i++)
        {
            if (!test(points[i])) continue;
            var start = i;
            while (i + 1 < points.Count && test(points[i + 1]) && points[i + 1].Time - points[i].Time <= MaxInterval) i++;
            var end = i + 1 < points.Count && points[i + 1].Time - points[i].Time <= MaxInterval ? points[i + 1].Time : points[i].Time;
            runs.Add(new Run(points.GetRange(start, i - start + 1), points[start].Time, end));
        }
        return runs;
    }

    /// <summary>
    /// The time the reports that pass the test stand for.
    /// </summary>
    public static TimeSpan Duration(List<RoutePoint> points, Func<RoutePoint, bool> test)
    {
        var total = TimeSpan.Zero;
        for (var i = 0; i + 1 < points.Count; i++)
        {
            var interval = points[i + 1].Time - points[i].Time;
            if (test(points[i]) && interval <= MaxInterval) total += interval;
        }
        return total;
    }

    /// <summary>
    /// Kilometres between the positions, along straight lines from report to report.
    /// </summary>
    public static double GpsKm(IReadOnlyList<RoutePoint> points)
    {
        double km = 0;
        for (var i = 1; i < points.Count; i++) km += Store.DistanceKm(points[i - 1].Lat, points[i - 1].Lng, points[i].Lat, points[i].Lng);
        return km;
    }

    /// <summary>
    /// Kilometres on the odometer.
    /// </summary>
    public static double OdometerKm(IReadOnlyList<RoutePoint> points) => points.Count < 2 ? 0 : points[^1].Km - points[0].Km;

    /// <summary>
    /// The tank's jumps between two reports: a rise of more than 5 l is a pour, a drop of more than
    /// 5 l while parked is a drain; 2 to 5 l either way is only suspect.
    /// </summary>
    public static List<FuelChange> FuelChanges(List<RoutePoint> points)
    {
        var changes = new List<FuelChange>();
        RoutePoint previous = null;
        foreach (var point in points.Where(p => p.Fuel.HasValue))
        {
            if (previous is not null)
            {
                var litres = point.Fuel.Value - previous.Fuel.Value;
                var parked = point.Speed == 0 && previous.Speed == 0;
                if (litres >= 2 || litres <= -2 && parked) changes.Add(new FuelChange(point, Math.Round(litres, 1), Math.Abs(litres) <= 5));
            }
            previous = point;
        }
        return changes;
    }

    /// <summary>
    /// The litres used over the reports: the fall of the tank plus what was poured, less what was
    /// drained.
    /// </summary>
    public static double FuelUsed(List<RoutePoint> points)
    {
        var withFuel = points.Where(p => p.Fuel.HasValue).ToList();
        if (withFuel.Count < 2) return 0;
        var changes = FuelChanges(withFuel).Where(c => !c.Suspect).Sum(c => c.Litres);
        return Math.Max(0, Math.Round(withFuel[0].Fuel.Value - withFuel[^1].Fuel.Value + changes, 2));
    }

    /// <summary>
    /// The driving faults the reports show: speeding runs, speed jumps of 45 km/h or more within two
    /// minutes (sudden acceleration or braking), turns of 19° or more at 60 km/h or more, driving
    /// more than 4 hours without a 15-minute break, and more than 10 hours of driving in a day.
    /// </summary>
    public static List<Violation> Violations(List<RoutePoint> points)
    {
        var violations = Runs(points, p => p.Speed > SpeedLimit).Select(r => new Violation(ViolationType.OverSpeed, r.Points.MaxBy(p => p.Speed))).ToList();
        for (var i = 1; i < points.Count; i++)
        {
            var (previous, point) = (points[i - 1], points[i]);
            if (point.Time - previous.Time > TimeSpan.FromMinutes(2) || previous.Speed == 0 && point.Speed == 0) continue;
            if (point.Speed - previous.Speed >= 45) violations.Add(new Violation(ViolationType.SuddenAcceleration, point));
            if (previous.Speed - point.Speed >= 45) violations.Add(new Violation(ViolationType.SuddenDeceleration, point));
            var turn = Math.Abs(point.Direction - previous.Direction) % 360;
            if (Math.Min(turn, 360 - turn) >= 19 && point.Speed >= 60 && previous.Speed >= 60) violations.Add(new Violation(ViolationType.TurnQuickly, point));
        }

        // Driving spells: moving reports joined across stops shorter than 15 minutes.
        var spells = new List<(RoutePoint Start, DateTime End)>();
        foreach (var run in Runs(points, p => p.Speed > 0))
        {
            if (spells.Count > 0 && run.Start - spells[^1].End < TimeSpan.FromMinutes(15)) spells[^1] = (spells[^1].Start, run.End);
            else spells.Add((run.Points[0], run.End));
        }
        violations.AddRange(spells.Where(s => s.End - s.Start.Time > TimeSpan.FromHours(4)).Select(s => new Violation(ViolationType.DrivingContinuous4h, s.Start)));
        foreach (var day in points.GroupBy(p => p.Time.Date))
        {
            var dayPoints = day.ToList();
            if (Duration(dayPoints, p => p.Speed > 0) > TimeSpan.FromHours(10)) violations.Add(new Violation(ViolationType.DrivingInDay10h, dayPoints[^1]));
        }
        return violations.OrderBy(v => v.At.Time).ToList();
    }
}

public record Run(List<RoutePoint> Points, DateTime Start, DateTime End)
{
    public RoutePoint First => Points[0];
    public RoutePoint Last => Points[^1];
    public TimeSpan Length => End - Start;

    /// <summary>
    /// The time of the run's reports that pass the test, each standing until the next.
    /// </summary>
    public TimeSpan Time(Func<RoutePoint, bool> test) =>
        TimeSpan.FromTicks(Points.Select((p, i) => test(p) ? ((i + 1 < Points.Count ? Points[i + 1].Time : End) - p.Time).Ticks : 0).Sum());

    /// <summary>
    /// Kilometres driven in the run, from each report's speed over the time it stands for.
    /// </summary>
    public double Km => Points.Select((p, i) => p.Speed * ((i + 1 < Points.Count ? Points[i + 1].Time : End) - p.Time).TotalHours).Sum();
}

/// <summary>
/// A jump of the fuel level: positive litres are poured, negative drained.
/// </summary>
public record FuelChange(RoutePoint At, double Litres, bool Suspect);

public record Violation(ViolationType Type, RoutePoint At);

public enum ViolationType
{
    OverSpeed,
    SuddenAcceleration,
    SuddenDeceleration,
    TurnQuickly,
    DrivingContinuous4h,
    DrivingInDay10h,
}
