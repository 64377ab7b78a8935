// The stand-in game's image builder (stubs/GameStandIn): reads the data file, writes the image
// that fm maps. Usage: ImageBuilder DATA_FILE IMAGE_FILE
using System.IO;
if (args.Length != 2)
{
    Console.Error.WriteLine("usage: ImageBuilder DATA_FILE IMAGE_FILE");
    return 2;
}
var builder = new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(File.ReadAllLines(args[0]));
using (var image = File.Create(args[1]))
{
    builder.Image.WriteChunks(image);
}
Console.WriteLine("Wrote " + args[1]);
return 0;
