/*
 * Builds a settings object with an object initializer and then writes each option's value to the
 * console, one line per option.
 */
using System;
using Atalasoft.Imaging.Codec.Pdf;
using Atalasoft.PdfReader.Multiprocessing;

// Sets the four options of a PdfDecoderMultiprocessorSettings and prints them.
PdfDecoderMultiprocessorSettings settings = new PdfDecoderMultiprocessorSettings
{
    Resolution = 300,
    RenderSettings = new RenderSettings(),
    Password = "secret",
    TileThreshold = 4096
};
Console.WriteLine("Resolution: " + settings.Resolution);
// String concatenation calls ToString on the RenderSettings object, so this line prints whatever
// that method returns.
Console.WriteLine("RenderSettings: " + settings.RenderSettings);
Console.WriteLine("Password: " + settings.Password);
Console.WriteLine("TileThreshold: " + settings.TileThreshold);
