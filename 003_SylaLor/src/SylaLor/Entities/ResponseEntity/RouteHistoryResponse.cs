namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// A vehicle's route history as the server packs it: a run of 32-bit little-endian values.
    /// </summary>
    public class RouteHistoryResponse
    {
        /// <summary>
        /// The decoded 32-bit values, in order.
        /// </summary>
        public List<int> Values { get; set; } = new List<int>();

        /// <summary>
        /// Reads the packed data as 32-bit little-endian values; false when it is missing or its length
        /// is not a whole number of values.
        /// </summary>
        public bool FromByteArray32(byte[] data)
        {
            if (data == null || data.Length % 4 != 0)
            {
                return false;
            }

            Values = new List<int>(data.Length / 4);
            for (int i = 0; i < data.Length; i += 4)
            {
                Values.Add(BitConverter.ToInt32(data, i));
            }
            return true;
        }
    }
}
