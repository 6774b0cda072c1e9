using System.Buffers.Binary;
using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// Small requests that need no session: the pixel size of a remote image, read from its PNG or
    /// JPEG header.
    /// </summary>
    public static class LightRestClient
    {
        static readonly HttpClient httpClient = new();

        /// <summary>
        /// (0, 0) when the image cannot be fetched or its format is not known.
        /// </summary>
        public static async Task<(int width, int height)> GetRemoteImageSizeAsync(string url)
        {
            try
            {
                return ReadImageSize(await httpClient.GetByteArrayAsync(url));
            }
            catch (Exception ex) when (ex is HttpRequestException or InvalidOperationException or TaskCanceledException or UriFormatException)
            {
                Log.Warning(ex, "Image size of {Url} not read", url);
                return (0, 0);
            }
        }

        static (int width, int height) ReadImageSize(byte[] data)
        {
            // PNG: the IHDR chunk follows the 8-byte signature; width and height are big-endian.
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
                return (BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20)));

            // JPEG: walk the segments to a start-of-frame marker (C0-CF but C4, C8, CC), which holds height then width.
            if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8)
            {
                var i = 2;
                while (i + 9 < data.Length && data[i] == 0xFF)
                {
                    var marker = data[i + 1];
                    var length = BinaryPrimitives.ReadUInt16BigEndian(data.AsSpan(i + 2));
                    if (marker is >= 0xC0 and <= 0xCF && marker is not (0xC4 or 0xC8 or 0xCC))
                        return (BinaryPrimitives.ReadUInt16BigEndian(data.AsSpan(i + 7)), BinaryPrimitives.ReadUInt16BigEndian(data.AsSpan(i + 5)));
                    i += 2 + length;
                }
            }

            return (0, 0);
        }
    }
}
