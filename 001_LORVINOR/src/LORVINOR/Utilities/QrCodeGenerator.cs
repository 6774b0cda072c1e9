using LORVINOR.Forms;
using QRCoder;

namespace LORVINOR.Utilities
{
    /// <summary>
    /// Draws the QR codes that check a member in, as PNG pictures.
    /// </summary>
    public interface IQrCodeGenerator
    {
        byte[] CreateDefaultKeytag(string keytag);

        byte[] CreateHsspKeytag(string keytag);

        byte[] Create(BarCodeRequest request);
    }

    public class QrCodeGenerator : IQrCodeGenerator
    {
        const int KeytagSize = 300;

        public byte[] CreateDefaultKeytag(string keytag) =>
            Create(new BarCodeRequest { Content = keytag, Width = KeytagSize, Height = KeytagSize, Margin = 1 });

        /// <summary>
        /// The HSSP keytag is drawn in white on black, so it can't be taken for the member's own.
        /// </summary>
        public byte[] CreateHsspKeytag(string keytag) =>
            Create(new BarCodeRequest { Content = keytag, Width = KeytagSize, Height = KeytagSize, Margin = 1, BackgroundColor = Colors.Black, SquaresColor = Colors.White });

        /// <summary>
        /// Each module of the code is drawn as a whole number of pixels that fits the width; a missing
        /// colour draws black on white, and a margin draws the quiet zone around the code.
        /// </summary>
        public byte[] Create(BarCodeRequest request)
        {
            using var generator = new QRCodeGenerator();
            using var data = generator.CreateQrCode(request.Content ?? string.Empty, QRCodeGenerator.ECCLevel.Q);
            var modules = data.ModuleMatrix.Count;
            var pixelsPerModule = Math.Max(1, request.Width / modules);
            var dark = Rgba(request.SquaresColor ?? request.DotsColor ?? Colors.Black);
            var light = Rgba(request.BackgroundColor ?? Colors.White);
            return new PngByteQRCode(data).GetGraphic(pixelsPerModule, dark, light, request.Margin > 0);
        }

        static byte[] Rgba(Color color)
        {
            color.ToRgba(out var r, out var g, out var b, out var a);
            return [r, g, b, a];
        }
    }
}
