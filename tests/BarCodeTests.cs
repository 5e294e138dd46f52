/*
 * Checks that the size given to SetPixelsXY reads back unchanged and reaches each output: the
 * bitmap file, the metafile file and the in-memory OLE picture. File tests go through Save, which
 * hands a fresh temporary path to the save method and returns the bytes written, so each check
 * reads raw header fields.
 */
namespace MidaDex.Tests {
    public class BarCodeTests {
        private static byte[] Save(System.Action<string> save, string extension) {
            // A new GUID for each call keeps tests from sharing a path, and the finally block
            // deletes the file even when saving or reading throws.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + extension);
            try {
                save(path);
                return System.IO.File.ReadAllBytes(path);
            } finally {
                System.IO.File.Delete(path);
            }
        }

        [Xunit.Fact]
        public void SizeSetIsSizeReadBack() {
            BarCode barCode = new BarCode();
            barCode.SetPixelsXY(300, 100);
            Xunit.Assert.Equal(300, barCode.GetXPixels());
            Xunit.Assert.Equal(100, barCode.GetYPixels());
        }

        [Xunit.Fact]
        public void SaveBarCodeWritesBitmapOfThatSize() {
            BarCode barCode = new BarCode();
            barCode.SetPixelsXY(640, 480);
            byte[] bitmap = Save(barCode.SaveBarCode, ".bmp");
            Xunit.Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(bitmap, 0, 2));
            // A BMP's 14-byte file header is followed by the info header, whose width and height
            // sit at offsets 18 and 22.
            Xunit.Assert.Equal(640, System.BitConverter.ToInt32(bitmap, 18));
            Xunit.Assert.Equal(480, System.BitConverter.ToInt32(bitmap, 22));
        }

        [Xunit.Fact]
        public void SaveEnhWMFWritesMetafileOfThatSize() {
            BarCode barCode = new BarCode();
            barCode.SetPixelsXY(640, 480);
            byte[] metafile = Save(barCode.SaveEnhWMF, ".emf");
            Xunit.Assert.Equal(" EMF", System.Text.Encoding.ASCII.GetString(metafile, 40, 4));
            // The EMF header bounds at offsets 8 to 20 are inclusive left, top, right and bottom,
            // so a left of 0 and a right of 639 give 640.
            Xunit.Assert.Equal(640, System.BitConverter.ToInt32(metafile, 16) - System.BitConverter.ToInt32(metafile, 8) + 1);
            Xunit.Assert.Equal(480, System.BitConverter.ToInt32(metafile, 20) - System.BitConverter.ToInt32(metafile, 12) + 1);
        }

        [Xunit.Fact]
        public void GetEnhWMFGivesMetafilePictureOfThatSize() {
            BarCode barCode = new BarCode();
            barCode.SetPixelsXY(300, 100);
            stdole.IPicture picture = (stdole.IPicture)barCode.GetEnhWMF();
            // Type 4 is an enhanced metafile picture, and its width and height are in HIMETRIC
            // units rather than pixels.
            Xunit.Assert.Equal(4, picture.Type);
            Xunit.Assert.Equal(7937, picture.Width);
            Xunit.Assert.Equal(2645, picture.Height);
        }
    }
}
