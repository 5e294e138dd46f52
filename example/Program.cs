/// <summary>
/// Takes a width, height and base file name from the command line, sizes the bar code, prints its
/// pixel size, saves it as a bitmap and an enhanced metafile, then prints the type and HIMETRIC
/// size of its metafile picture.
/// </summary>
class Program {
    static void Main(string[] args) {
        MidaDex.BarCode barCode = new MidaDex.BarCode();
        barCode.SetPixelsXY(int.Parse(args[0]), int.Parse(args[1]));
        System.Console.WriteLine("size: " + barCode.GetXPixels() + " x " + barCode.GetYPixels() + " pixels");
        barCode.SaveBarCode(args[2] + ".bmp");
        barCode.SaveEnhWMF(args[2] + ".emf");
        stdole.IPicture picture = (stdole.IPicture)barCode.GetEnhWMF();
        System.Console.WriteLine("picture: type " + picture.Type + ", " + picture.Width + " x " + picture.Height + " HIMETRIC");
    }
}
