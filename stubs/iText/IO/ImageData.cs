// Stand-in for the iText library: only the calls made by GenerarFactura.cs and GenerarQr.cs,
// written for this project, handing on to PdfPig. This file: image bytes (PNG or JPEG) and
// their size in pixels, read from the file header.

using System;

namespace iText.IO.Image
{
    /// <summary>The bytes of a PNG or JPEG image and its size in pixels.</summary>
    public class ImageData
    {
        internal byte[] Bytes { get; }
        internal bool IsPng { get; }
        internal int Width { get; }
        internal int Height { get; }

        internal ImageData(byte[] bytes, bool isPng, int width, int height)
        {
            Bytes = bytes;
            IsPng = isPng;
            Width = width;
            Height = height;
        }
    }

    /// <summary>Builds <see cref="ImageData"/> from the bytes of an image file.</summary>
    public static class ImageDataFactory
    {
        /// <summary>Reads a PNG or JPEG file held in memory.</summary>
        /// <exception cref="ArgumentException">The bytes are neither PNG nor JPEG.</exception>
        public static ImageData Create(byte[] bytes)
        {
            if (bytes == null)
            {
                throw new ArgumentNullException(nameof(bytes));
            }

            // PNG: 8-byte signature, then the IHDR chunk whose data starts with width and height.
            if (bytes.Length >= 24 && bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                return new ImageData(bytes, true, BigEndian(bytes, 16, 4), BigEndian(bytes, 20, 4));
            }

            if (bytes.Length >= 4 && bytes[0] == 0xFF && bytes[1] == 0xD8)
            {
                return ReadJpeg(bytes);
            }

            throw new ArgumentException("The image is neither PNG nor JPEG.", nameof(bytes));
        }

        // Walks the JPEG markers up to a start-of-frame, which holds the height and width.
        private static ImageData ReadJpeg(byte[] bytes)
        {
            int i = 2;
            while (i + 9 < bytes.Length)
            {
                if (bytes[i] != 0xFF)
                {
                    i++;
                    continue;
                }

                byte marker = bytes[i + 1];
                bool startOfFrame = marker >= 0xC0 && marker <= 0xCF
                    && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
                if (startOfFrame)
                {
                    return new ImageData(bytes, false, BigEndian(bytes, i + 7, 2), BigEndian(bytes, i + 5, 2));
                }

                if (marker == 0xFF || marker == 0x01 || (marker >= 0xD0 && marker <= 0xD9))
                {
                    i += marker == 0xFF ? 1 : 2;   // fill byte or a marker without a length
                    continue;
                }

                i += 2 + BigEndian(bytes, i + 2, 2);
            }

            throw new ArgumentException("The JPEG has no frame header.", nameof(bytes));
        }

        private static int BigEndian(byte[] bytes, int offset, int count)
        {
            int value = 0;
            for (int k = 0; k < count; k++)
            {
                value = (value << 8) | bytes[offset + k];
            }
            return value;
        }
    }
}
