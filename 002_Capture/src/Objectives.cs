/*
 * Describes a microscope objective by name, magnification and pixel scale, plus how its scale bar
 * is drawn. Objective adds grid overlay settings on top of these. The scale bar and grid settings
 * use the ZENNERIO.Overlay placement and unit enums.
 */
using ZENNERIO;

namespace Capture
    {
public class Objective_Base
	{
	public string Name { get; set; }
	public double Magnification { get; set; }
	public double PixelsPerMicron { get; set; }
	public double MicronsPerPixel { get; set; }
	public float  ScaleBarLength { get; set; }
	public ZENNERIO.Overlay.PLACEMENT ScaleBarPlacement { get; set; }
	public ZENNERIO.Overlay.SCALEUNITS ScaleBarUnits { get; set; }
	public bool ScaleBarShowBackground { get; set; }
	public bool ScaleBarShowText { get; set; }
	public bool ScaleBarInvertColours { get; set; }

	public Objective_Base(string name, double mag, double ppm)
		{
		this.Name = name;
		this.Magnification = mag;
		this.PixelsPerMicron = ppm;
		// Derived once from the given scale and not kept in step with later changes to
		// PixelsPerMicron. For example, ppm 2.5 gives 0.4 microns per pixel, and ppm 0 gives
		// infinity, since this is double division.
		this.MicronsPerPixel = 1/ppm;
        this.ScaleBarLength = 1.0f;
        this.ScaleBarUnits = ZENNERIO.Overlay.SCALEUNITS.UNITS_MICRON;
        this.ScaleBarPlacement = ZENNERIO.Overlay.PLACEMENT.BOTTOM_LEFT;
        this.ScaleBarShowBackground = true;
        this.ScaleBarShowText = true;
        this.ScaleBarInvertColours = false;
		}

	/// <summary>
	/// Leaves MicronsPerPixel at 0, ScaleBarLength at 0 and the other scale bar settings at their
	/// type defaults.
	/// </summary>
	public Objective_Base(  )
		{
		this.Name = "Uninitialised";
		this.Magnification = 1;
		this.PixelsPerMicron = 1;
		}

	/// <summary>
	/// The object shows as its name wherever it is turned into text.
	/// </summary>
	public override string ToString()
		{
		return this.Name;
		}
	}

public class Objective : Objective_Base
	{

	// Grid Stuff 
	public int GridSquareSize { get; set; }
	public ZENNERIO.Overlay.PLACEMENT GridPlacement { get; set; }
	public ZENNERIO.Overlay.SCALEUNITS GridUnits { get; set; }
	public int GridSquaresX { get; set; }
	public int GridSquaresY { get; set; }

	public Objective(string name, double mag, double  ppm) : base (name, mag, ppm)
		{
        this.GridSquareSize = 1;
        this.GridPlacement = ZENNERIO.Overlay.PLACEMENT.TOP_LEFT;
        this.GridUnits = ZENNERIO.Overlay.SCALEUNITS.UNITS_MM;
        this.GridSquaresX = 10;
        this.GridSquaresY = 10;
		}

	/// <summary>
	/// Copies only name, magnification and pixels per micron; the old object's scale bar settings
	/// are replaced by the base defaults.
	/// </summary>
	public Objective(Objective_Base oldObjective) : base(oldObjective.Name, oldObjective.Magnification, oldObjective.PixelsPerMicron)
		{
		this.GridSquareSize = 1;
		this.GridPlacement = ZENNERIO.Overlay.PLACEMENT.TOP_LEFT;
		this.GridUnits = ZENNERIO.Overlay.SCALEUNITS.UNITS_MM;
		this.GridSquaresX = 10;
		this.GridSquaresY = 10;
		}

	public Objective(  ) : base()
		{
		}
	}
	}
