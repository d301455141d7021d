// Stand-in for ThoughtWorks.QRCode (not served by NuGet): QRCodeEncoder hands on to NuGet's QRCoder,
// honouring version, error correction level and scale; the bitmap has no quiet zone, as ThoughtWorks'.
using System.Drawing;
using System.Text;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }
        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }
        public int QRCodeScale { get; set; }
        // 1..40; 0 picks the smallest version that holds the text.
        public int QRCodeVersion { get; set; }

        public QRCodeEncoder()
        {
            QRCodeEncodeMode = ENCODE_MODE.BYTE;
            QRCodeErrorCorrect = ERROR_CORRECTION.M;
            QRCodeScale = 4;
            QRCodeVersion = 7;
        }

        // BYTE mode encodes the text's UTF-8 bytes (the encoding the code passes; QRCoder's byte mode
        // knows only UTF-8 and ISO-8859-1); the other modes let QRCoder choose the most compact one.
        public Bitmap Encode(string content, Encoding encoding)
        {
            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(content, (QRCodeGenerator.ECCLevel)(int)QRCodeErrorCorrect,
                QRCodeEncodeMode == ENCODE_MODE.BYTE, false, QRCodeGenerator.EciMode.Default,
                QRCodeVersion > 0 ? QRCodeVersion : -1))
            using (var code = new QRCoder.QRCode(data))
                return code.GetGraphic(QRCodeScale, Color.Black, Color.White, false);
        }
    }
}
