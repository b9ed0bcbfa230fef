/*
 * An immutable telemetry record of a name, data text and count, built only through Create since
 * the constructor is private.
 */
namespace DrareRa.DataAnalytics
{
    public class TelemetryEvent
    {
        public string Name { get; }
        public string Data { get; }
        public int Count { get; }

        private TelemetryEvent(string name, string data, int count)
        {
            Name = name;
            Data = data;
            Count = count;
        }

        public static TelemetryEvent Create(string name, string data, int count) => new TelemetryEvent(name, data, count);
    }
}
