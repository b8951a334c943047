/*
 * Holds a glyph's colour index, size and counter options, and defines the channel enum used as
 * indexes.
 */
using System.Xml.Serialization;

namespace Capture
{
	public class GlyphOption
	{
		public GlyphOption()
		{
		}	

		//Glyph colour
		public int SelectedColourIndex = (int)FLUOR_CHANNEL.TOTAL_CHANNELS;

		//Glyph size
		public int	GlyphSize = 10;
		
		//Glyph counter
		public bool NumberDecorated = false;
		public int	CurrentCount = 0;
	}

	public enum FLUOR_CHANNEL
	{
		BLUE = 0,
		GREEN,
		RED,
		MAGENTA,
		CYAN,
		YELLOW,
		ORANGE,
		GREY,
		BRIGHTFIELD,
		DISABLED,
		/// <summary>
		/// A count of channels, not a channel; it is also the default glyph colour index.
		/// </summary>
		TOTAL_CHANNELS
	}
}
