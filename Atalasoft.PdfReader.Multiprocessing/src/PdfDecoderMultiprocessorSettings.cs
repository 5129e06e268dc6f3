/*
 * Holds options for a PDF decoding run: a resolution, render settings, a password and a tile
 * threshold. Each property stores and returns its field as given, with no checks.
 */
using Atalasoft.Imaging.Codec.Pdf;

namespace Atalasoft.PdfReader.Multiprocessing;

public class PdfDecoderMultiprocessorSettings
{
	/// <summary>
	/// Nullable, so it may stay null.
	/// </summary>
	private int? resolution;

	private RenderSettings renderSettings;

	private string password;

	private int? tileThreshold;

	public int? Resolution
	{
		get
		{
			return resolution;
		}
		set
		{
			resolution = value;
		}
	}

	public RenderSettings RenderSettings
	{
		get
		{
			return renderSettings;
		}
		set
		{
			renderSettings = value;
		}
	}

	public string Password
	{
		get
		{
			return password;
		}
		set
		{
			password = value;
		}
	}

	public int? TileThreshold
	{
		get
		{
			return tileThreshold;
		}
		set
		{
			tileThreshold = value;
		}
	}
}
