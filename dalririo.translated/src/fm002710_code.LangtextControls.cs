/*
 * Builds the controls of the Langtext part of form fm002710: one group box, static labels,
 * single-line edits, a large text box, two icon buttons and a checkbox. Each private creator asks
 * FORM for a control by its string id, sets its starting layout and flags, binds handlers of this
 * partial class for its value, enabled state, validation, clicks or focus, and returns it. The
 * creators share no state besides FORM and keep no reference to what they return, so the caller
 * must hold on to the result. The layout is a grid: labels sit in a column at x -180 that is 44
 * wide, fields start where it ends at -136, and rows step 13 units down.
 */
namespace dalririo.translated
{
using Microsoft.Win32;
using craftsBase.Interfaces;
using craftsBase.Modules;
using Interfaces = craftsBase.Interfaces;

public partial class fm002710_code : CVbsFormModule, Ifm002710_code
{
	/// <summary>
	/// Label at x 6, y 16, the same x as edit C2010 two units higher; it starts hidden, so only the
	/// edit shows in that spot.
	/// </summary>
	private IVbsStatic Create_Langtext_IVbsStatic_1006()
	{
		// Every creator follows the same pattern. It gets the control from FORM by its id, then
		// sets text, position, size, visibility, the source or enable events, and TabStop,
		// TextLimit, colour, click, focus and OnValidate2.
		IVbsStatic _IVbsStatic_1006 = FORM.Create_IVbsStatic("C1006");
		_IVbsStatic_1006.Text = "Betreff";
		_IVbsStatic_1006.x = 6;
		_IVbsStatic_1006.y = 16;
		_IVbsStatic_1006.cx = 44;
		_IVbsStatic_1006.cy = 8;
		_IVbsStatic_1006.Visible = false;
		_IVbsStatic_1006.Enabled = true;
		// Only the labels set InputType; the group box, edits, text box, buttons and checkbox keep
		// what FORM gives them.
		_IVbsStatic_1006.InputType = Interfaces.craftsInputType.Static;
		return _IVbsStatic_1006;
	}
	
	/// <summary>
	/// Frame around the right-hand grid: it runs from x -184 to -184 + 182 = -2, so it has 4 units
	/// of margin on each side of the labels starting at -180 and the fields ending at -6.
	/// </summary>
	private IVbsGroupbox Create_Langtext_IVbsGroupbox_1001()
	{
		IVbsGroupbox _IVbsGroupbox_1001 = FORM.Create_IVbsGroupbox("C1001");
		_IVbsGroupbox_1001.Text = "Ausführung";
		_IVbsGroupbox_1001.x = -184;
		_IVbsGroupbox_1001.y = 2;
		_IVbsGroupbox_1001.cx = 182;
		_IVbsGroupbox_1001.cy = -2;
		_IVbsGroupbox_1001.Visible = true;
		_IVbsGroupbox_1001.Enabled = true;
		return _IVbsGroupbox_1001;
	}
	
	/// <summary>
	/// Each label sits 2 units below its field so their centres line up, for example 16 + 8/2 = 20
	/// here against 14 + 12/2 = 20 for edit C2011.
	/// </summary>
	private IVbsStatic Create_Langtext_IVbsStatic_1009()
	{
		IVbsStatic _IVbsStatic_1009 = FORM.Create_IVbsStatic("C1009");
		_IVbsStatic_1009.Text = "Sachbearbeiter";
		_IVbsStatic_1009.x = -180;
		_IVbsStatic_1009.y = 16;
		_IVbsStatic_1009.cx = 44;
		_IVbsStatic_1009.cy = 8;
		_IVbsStatic_1009.Visible = true;
		_IVbsStatic_1009.Enabled = true;
		_IVbsStatic_1009.InputType = Interfaces.craftsInputType.Static;
		return _IVbsStatic_1009;
	}
	/// <summary>
	/// Row at y 29 labels the C2003, C2005 and C2004 controls at y 27; label rows run 16, 29, 42,
	/// 55, 68, 81, each 13 apart.
	/// </summary>
	private IVbsStatic Create_Langtext_IVbsStatic_1002()
	{
		IVbsStatic _IVbsStatic_1002 = FORM.Create_IVbsStatic("C1002");
		_IVbsStatic_1002.Text = "Termin / Uhrzeit";
		_IVbsStatic_1002.x = -180;
		_IVbsStatic_1002.y = 29;
		_IVbsStatic_1002.cx = 44;
		_IVbsStatic_1002.cy = 8;
		_IVbsStatic_1002.Visible = true;
		_IVbsStatic_1002.Enabled = true;
		_IVbsStatic_1002.InputType = Interfaces.craftsInputType.Static;
		return _IVbsStatic_1002;
	}
	
	/// <summary>
	/// Labels the row at y 40 with edit C2006, button C2007 and edit C2009.
	/// </summary>
	private IVbsStatic Create_Langtext_IVbsStatic_1005()
	{
		IVbsStatic _IVbsStatic_1005 = FORM.Create_IVbsStatic("C1005");
		_IVbsStatic_1005.Text = "Monteur / Name";
		_IVbsStatic_1005.x = -180;
		_IVbsStatic_1005.y = 42;
		_IVbsStatic_1005.cx = 44;
		_IVbsStatic_1005.cy = 8;
		_IVbsStatic_1005.Visible = true;
		_IVbsStatic_1005.Enabled = true;
		_IVbsStatic_1005.InputType = Interfaces.craftsInputType.Static;
		return _IVbsStatic_1005;
	}
	/// <summary>
	/// Labels the read-only edit C2008 at y 53.
	/// </summary>
	private IVbsStatic Create_Langtext_IVbsStatic_1004()
	{
		IVbsStatic _IVbsStatic_1004 = FORM.Create_IVbsStatic("C1004");
		_IVbsStatic_1004.Text = "Gesamt";
		_IVbsStatic_1004.x = -180;
		_IVbsStatic_1004.y = 55;
		_IVbsStatic_1004.cx = 44;
		_IVbsStatic_1004.cy = 8;
		_IVbsStatic_1004.Visible = true;
		_IVbsStatic_1004.Enabled = true;
		_IVbsStatic_1004.InputType = Interfaces.craftsInputType.Static;
		return _IVbsStatic_1004;
	}
	/// <summary>
	/// Starts hidden, as does edit C2012 in the same row at y 66, so the whole row is hidden at
	/// first.
	/// </summary>
	private IVbsStatic Create_Langtext_IVbsStatic_1007()
	{
		IVbsStatic _IVbsStatic_1007 = FORM.Create_IVbsStatic("C1007");
		_IVbsStatic_1007.Text = "Online-Status";
		_IVbsStatic_1007.x = -180;
		_IVbsStatic_1007.y = 68;
		_IVbsStatic_1007.cx = 44;
		_IVbsStatic_1007.cy = 8;
		_IVbsStatic_1007.Visible = false;
		_IVbsStatic_1007.Enabled = true;
		_IVbsStatic_1007.InputType = Interfaces.craftsInputType.Static;
		return _IVbsStatic_1007;
	}
	/// <summary>
	/// Starts hidden together with edit C2013 at y 79.
	/// </summary>
	private IVbsStatic Create_Langtext_IVbsStatic_1008()
	{
		IVbsStatic _IVbsStatic_1008 = FORM.Create_IVbsStatic("C1008");
		_IVbsStatic_1008.Text = "Upload";
		_IVbsStatic_1008.x = -180;
		_IVbsStatic_1008.y = 81;
		_IVbsStatic_1008.cx = 44;
		_IVbsStatic_1008.cy = 8;
		_IVbsStatic_1008.Visible = false;
		_IVbsStatic_1008.Enabled = true;
		_IVbsStatic_1008.InputType = Interfaces.craftsInputType.Static;
		return _IVbsStatic_1008;
	}
	/// <summary>
	/// Second label in the y 81 row: it runs from -80 to -80 + 34 = -46, exactly where edit C2014
	/// starts, and both start hidden.
	/// </summary>
	private IVbsStatic Create_Langtext_IVbsStatic_1010()
	{
		IVbsStatic _IVbsStatic_1010 = FORM.Create_IVbsStatic("C1010");
		_IVbsStatic_1010.Text = "Download";
		_IVbsStatic_1010.x = -80;
		_IVbsStatic_1010.y = 81;
		_IVbsStatic_1010.cx = 34;
		_IVbsStatic_1010.cy = 8;
		_IVbsStatic_1010.Visible = false;
		_IVbsStatic_1010.Enabled = true;
		_IVbsStatic_1010.InputType = Interfaces.craftsInputType.Static;
		return _IVbsStatic_1010;
	}
	/// <summary>
	/// Same column as C1010 but one row lower and visible, ending at -46 where edit C2016 begins.
	/// </summary>
	private IVbsStatic Create_Langtext_IVbsStatic_1011()
	{
		IVbsStatic _IVbsStatic_1011 = FORM.Create_IVbsStatic("C1011");
		_IVbsStatic_1011.Text = "geschlossen";
		_IVbsStatic_1011.x = -80;
		_IVbsStatic_1011.y = 94;
		_IVbsStatic_1011.cx = 34;
		_IVbsStatic_1011.cy = 8;
		_IVbsStatic_1011.Visible = true;
		_IVbsStatic_1011.Enabled = true;
		_IVbsStatic_1011.InputType = Interfaces.craftsInputType.Static;
		return _IVbsStatic_1011;
	}
	
	/// <summary>
	/// Full-width edit for the top row, limited to 80 characters, with source, enabled and
	/// validation handlers.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2010()
	{
		IVbsEdit _IVbsEdit_2010 = FORM.Create_IVbsEdit("C2010");
		_IVbsEdit_2010.Text = "Betreff";
		_IVbsEdit_2010.x = 6;
		_IVbsEdit_2010.y = 14;
		_IVbsEdit_2010.cx = -190;
		_IVbsEdit_2010.cy = 12;
		_IVbsEdit_2010.Visible = true;
		_IVbsEdit_2010.Enabled = true;
		_IVbsEdit_2010.TabStop = true;
		_IVbsEdit_2010.TextLimit = 80;
		// Handlers are added with +=, so each call to a creator adds one more subscription to the
		// returned object; if FORM returns the same instance twice, every handler runs twice.
		_IVbsEdit_2010.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2010);
		_IVbsEdit_2010.OnGetEnabled += new Interfaces.__OnGetEnabledHandler__(Enable_Langtext_C2010);
		_IVbsEdit_2010.OnValidate2 += new Interfaces.__OnValidate2Handler__(OnValidate_Langtext_C2010);
		return _IVbsEdit_2010;
	}
	
	/// <summary>
	/// Main text area below the top row, with a 32000-character limit and a TextWidth of 200. It
	/// binds focus-gain and focus-loss handlers instead of a validation or enabled handler.
	/// </summary>
	private IVbsTextBox Create_Langtext_IVbsTextBox_2001()
	{
		IVbsTextBox _IVbsTextBox_2001 = FORM.Create_IVbsTextBox("C2001");
		_IVbsTextBox_2001.Text = "Textbox";
		_IVbsTextBox_2001.x = 2;
		_IVbsTextBox_2001.y = 30;
		_IVbsTextBox_2001.cx = -186;
		_IVbsTextBox_2001.cy = -2;
		_IVbsTextBox_2001.Visible = true;
		_IVbsTextBox_2001.Enabled = true;
		_IVbsTextBox_2001.TabStop = true;
		_IVbsTextBox_2001.TextLimit = 32000;
		_IVbsTextBox_2001.TextWidth = 200;
		_IVbsTextBox_2001.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2001);
		_IVbsTextBox_2001.OnSetFocus += new Interfaces.__OnSetFocusHandler__(OnSetFocus_Langtext_C2001);
		_IVbsTextBox_2001.OnKillFocus += new Interfaces.__OnKillFocusHandler__(OnKillFocus_Langtext_C2001);
		return _IVbsTextBox_2001;
	}
	
	/// <summary>
	/// Spans -136 to -6, 130 wide like C2008 and C2012. It sets no TextLimit and binds no enabled
	/// handler, so its length limit is whatever FORM.Create_IVbsEdit leaves.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2011()
	{
		IVbsEdit _IVbsEdit_2011 = FORM.Create_IVbsEdit("C2011");
		_IVbsEdit_2011.Text = "Bearbeiter";
		_IVbsEdit_2011.x = -136;
		_IVbsEdit_2011.y = 14;
		_IVbsEdit_2011.cx = 130;
		_IVbsEdit_2011.cy = 12;
		_IVbsEdit_2011.Visible = true;
		_IVbsEdit_2011.Enabled = true;
		_IVbsEdit_2011.TabStop = true;
		_IVbsEdit_2011.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2011);
		_IVbsEdit_2011.OnValidate2 += new Interfaces.__OnValidate2Handler__(OnValidate_Langtext_C2011);
		return _IVbsEdit_2011;
	}
	
	/// <summary>
	/// Runs from -136 to -96, leaving a 2-unit gap before button C2005 at -94, which ends at -82, 2
	/// units before edit C2004 at -80.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2003()
	{
		IVbsEdit _IVbsEdit_2003 = FORM.Create_IVbsEdit("C2003");
		_IVbsEdit_2003.Text = "Termin";
		_IVbsEdit_2003.x = -136;
		_IVbsEdit_2003.y = 27;
		_IVbsEdit_2003.cx = 40;
		_IVbsEdit_2003.cy = 12;
		_IVbsEdit_2003.Visible = true;
		_IVbsEdit_2003.Enabled = true;
		_IVbsEdit_2003.TabStop = true;
		_IVbsEdit_2003.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2003);
		_IVbsEdit_2003.OnGetEnabled += new Interfaces.__OnGetEnabledHandler__(Enable_Langtext_C2003);
		_IVbsEdit_2003.OnValidate2 += new Interfaces.__OnValidate2Handler__(OnValidate_Langtext_C2003);
		return _IVbsEdit_2003;
	}
	
	/// <summary>
	/// Text holds a relative icon path rather than a caption. TabStop false keeps the button out of
	/// the tab order, so it is reached by mouse; its enabled handler and click handler are bound
	/// here.
	/// </summary>
	private IVbsIconButton Create_Langtext_IVbsIconButton_2005()
	{
		IVbsIconButton _IVbsIconButton_2005 = FORM.Create_IVbsIconButton("C2005");
		_IVbsIconButton_2005.Text = @"..\icons\32search.ico";
		_IVbsIconButton_2005.x = -94;
		_IVbsIconButton_2005.y = 27;
		_IVbsIconButton_2005.cx = 12;
		_IVbsIconButton_2005.cy = 12;
		_IVbsIconButton_2005.Visible = true;
		_IVbsIconButton_2005.Enabled = true;
		_IVbsIconButton_2005.TabStop = false;
		_IVbsIconButton_2005.OnGetEnabled += new Interfaces.__OnGetEnabledHandler__(Enable_Langtext_C2005);
		_IVbsIconButton_2005.OnClick += new Interfaces.__OnClickHandler__(OnClick_Langtext_C2005);
		return _IVbsIconButton_2005;
	}
	
	/// <summary>
	/// Takes the rest of the row, from -80 to -80 + 74 = -6, and accepts at most 20 characters.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2004()
	{
		IVbsEdit _IVbsEdit_2004 = FORM.Create_IVbsEdit("C2004");
		_IVbsEdit_2004.Text = "Uhrzeit";
		_IVbsEdit_2004.x = -80;
		_IVbsEdit_2004.y = 27;
		_IVbsEdit_2004.cx = 74;
		_IVbsEdit_2004.cy = 12;
		_IVbsEdit_2004.Visible = true;
		_IVbsEdit_2004.Enabled = true;
		_IVbsEdit_2004.TabStop = true;
		_IVbsEdit_2004.TextLimit = 20;
		_IVbsEdit_2004.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2004);
		_IVbsEdit_2004.OnGetEnabled += new Interfaces.__OnGetEnabledHandler__(Enable_Langtext_C2004);
		_IVbsEdit_2004.OnValidate2 += new Interfaces.__OnValidate2Handler__(OnValidate_Langtext_C2004);
		return _IVbsEdit_2004;
	}
	
	/// <summary>
	/// Same geometry as C2003 one row lower. Its 4-character limit is the tightest of all the edits
	/// here.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2006()
	{
		IVbsEdit _IVbsEdit_2006 = FORM.Create_IVbsEdit("C2006");
		_IVbsEdit_2006.Text = "Monteur";
		_IVbsEdit_2006.x = -136;
		_IVbsEdit_2006.y = 40;
		_IVbsEdit_2006.cx = 40;
		_IVbsEdit_2006.cy = 12;
		_IVbsEdit_2006.Visible = true;
		_IVbsEdit_2006.Enabled = true;
		_IVbsEdit_2006.TabStop = true;
		_IVbsEdit_2006.TextLimit = 4;
		_IVbsEdit_2006.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2006);
		_IVbsEdit_2006.OnGetEnabled += new Interfaces.__OnGetEnabledHandler__(Enable_Langtext_C2006);
		_IVbsEdit_2006.OnValidate2 += new Interfaces.__OnValidate2Handler__(OnValidate_Langtext_C2006);
		return _IVbsEdit_2006;
	}
	
	/// <summary>
	/// Same icon and size as C2005, placed 13 units lower beside edit C2006.
	/// </summary>
	private IVbsIconButton Create_Langtext_IVbsIconButton_2007()
	{
		IVbsIconButton _IVbsIconButton_2007 = FORM.Create_IVbsIconButton("C2007");
		_IVbsIconButton_2007.Text = @"..\icons\32search.ico";
		_IVbsIconButton_2007.x = -94;
		_IVbsIconButton_2007.y = 40;
		_IVbsIconButton_2007.cx = 12;
		_IVbsIconButton_2007.cy = 12;
		_IVbsIconButton_2007.Visible = true;
		_IVbsIconButton_2007.Enabled = true;
		_IVbsIconButton_2007.TabStop = false;
		_IVbsIconButton_2007.OnGetEnabled += new Interfaces.__OnGetEnabledHandler__(Enable_Langtext_C2007);
		_IVbsIconButton_2007.OnClick += new Interfaces.__OnClickHandler__(OnClick_Langtext_C2007);
		return _IVbsIconButton_2007;
	}
	
	/// <summary>
	/// Grey and skipped by Tab, yet left enabled and bound to a validation handler, so it can still
	/// be reached by mouse. It has no enabled handler.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2009()
	{
		IVbsEdit _IVbsEdit_2009 = FORM.Create_IVbsEdit("C2009");
		_IVbsEdit_2009.Text = "Name";
		_IVbsEdit_2009.x = -80;
		_IVbsEdit_2009.y = 40;
		_IVbsEdit_2009.cx = 74;
		_IVbsEdit_2009.cy = 12;
		_IVbsEdit_2009.Visible = true;
		_IVbsEdit_2009.Enabled = true;
		_IVbsEdit_2009.TabStop = false;
		// The three bytes of 0xc0c0c0 are equal, so the grey shown does not depend on whether
		// BackColor is read as RGB or BGR; edits C2008 and C2012 to C2016 use the same value.
		_IVbsEdit_2009.BackColor = 0xc0c0c0;
		_IVbsEdit_2009.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2009);
		_IVbsEdit_2009.OnValidate2 += new Interfaces.__OnValidate2Handler__(OnValidate_Langtext_C2009);
		return _IVbsEdit_2009;
	}
	
	/// <summary>
	/// The only control here created with Enabled false and the only edit with no validation
	/// handler; only its source handler is bound, and it is also grey and outside the tab order.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2008()
	{
		IVbsEdit _IVbsEdit_2008 = FORM.Create_IVbsEdit("C2008");
		_IVbsEdit_2008.Text = "Gesamt";
		_IVbsEdit_2008.x = -136;
		_IVbsEdit_2008.y = 53;
		_IVbsEdit_2008.cx = 130;
		_IVbsEdit_2008.cy = 12;
		_IVbsEdit_2008.Visible = true;
		_IVbsEdit_2008.Enabled = false;
		_IVbsEdit_2008.TabStop = false;
		_IVbsEdit_2008.BackColor = 0xc0c0c0;
		_IVbsEdit_2008.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2008);
		return _IVbsEdit_2008;
	}
	
	/// <summary>
	/// Starts hidden in the row of hidden label C1007, grey but still in the tab order.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2012()
	{
		IVbsEdit _IVbsEdit_2012 = FORM.Create_IVbsEdit("C2012");
		_IVbsEdit_2012.Text = "MFR Statustext";
		_IVbsEdit_2012.x = -136;
		_IVbsEdit_2012.y = 66;
		_IVbsEdit_2012.cx = 130;
		_IVbsEdit_2012.cy = 12;
		_IVbsEdit_2012.Visible = false;
		_IVbsEdit_2012.Enabled = true;
		_IVbsEdit_2012.TabStop = true;
		_IVbsEdit_2012.BackColor = 0xc0c0c0;
		_IVbsEdit_2012.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2012);
		_IVbsEdit_2012.OnValidate2 += new Interfaces.__OnValidate2Handler__(OnValidate_Langtext_C2012);
		return _IVbsEdit_2012;
	}
	
	/// <summary>
	/// Starts hidden with label C1008 and ends at -96, the same width as C2003 and C2006.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2013()
	{
		IVbsEdit _IVbsEdit_2013 = FORM.Create_IVbsEdit("C2013");
		_IVbsEdit_2013.Text = "Upload";
		_IVbsEdit_2013.x = -136;
		_IVbsEdit_2013.y = 79;
		_IVbsEdit_2013.cx = 40;
		_IVbsEdit_2013.cy = 12;
		_IVbsEdit_2013.Visible = false;
		_IVbsEdit_2013.Enabled = true;
		_IVbsEdit_2013.TabStop = true;
		_IVbsEdit_2013.BackColor = 0xc0c0c0;
		_IVbsEdit_2013.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2013);
		_IVbsEdit_2013.OnValidate2 += new Interfaces.__OnValidate2Handler__(OnValidate_Langtext_C2013);
		return _IVbsEdit_2013;
	}
	
	/// <summary>
	/// Starts hidden with label C1010 and ends at -46 + 40 = -6, the right edge shared by the other
	/// fields.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2014()
	{
		IVbsEdit _IVbsEdit_2014 = FORM.Create_IVbsEdit("C2014");
		_IVbsEdit_2014.Text = "Download";
		_IVbsEdit_2014.x = -46;
		_IVbsEdit_2014.y = 79;
		_IVbsEdit_2014.cx = 40;
		_IVbsEdit_2014.cy = 12;
		_IVbsEdit_2014.Visible = false;
		_IVbsEdit_2014.Enabled = true;
		_IVbsEdit_2014.TabStop = true;
		_IVbsEdit_2014.BackColor = 0xc0c0c0;
		_IVbsEdit_2014.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2014);
		_IVbsEdit_2014.OnValidate2 += new Interfaces.__OnValidate2Handler__(OnValidate_Langtext_C2014);
		return _IVbsEdit_2014;
	}
	
	/// <summary>
	/// Occupies the label column itself (x -180, 44 wide, ending at -136), so this row has no
	/// separate label before edit C2015. It is outside the tab order and has source, enabled and
	/// click handlers.
	/// </summary>
	private IVbsCheckbox Create_Langtext_IVbsCheckbox_2002()
	{
		IVbsCheckbox _IVbsCheckbox_2002 = FORM.Create_IVbsCheckbox("C2002");
		_IVbsCheckbox_2002.Text = "ausgeführt";
		_IVbsCheckbox_2002.x = -180;
		_IVbsCheckbox_2002.y = 94;
		_IVbsCheckbox_2002.cx = 44;
		_IVbsCheckbox_2002.cy = 8;
		_IVbsCheckbox_2002.Visible = true;
		_IVbsCheckbox_2002.Enabled = true;
		_IVbsCheckbox_2002.TabStop = false;
		_IVbsCheckbox_2002.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2002);
		_IVbsCheckbox_2002.OnGetEnabled += new Interfaces.__OnGetEnabledHandler__(Enable_Langtext_C2002);
		_IVbsCheckbox_2002.OnClick += new Interfaces.__OnClickHandler__(OnClick_Langtext_C2002);
		return _IVbsCheckbox_2002;
	}
	
	/// <summary>
	/// Row at y 92 beside the checkbox: 92 + 12/2 = 98 matches the checkbox centre 94 + 8/2 = 98.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2015()
	{
		IVbsEdit _IVbsEdit_2015 = FORM.Create_IVbsEdit("C2015");
		_IVbsEdit_2015.Text = "ausgeführt am";
		_IVbsEdit_2015.x = -136;
		_IVbsEdit_2015.y = 92;
		_IVbsEdit_2015.cx = 40;
		_IVbsEdit_2015.cy = 12;
		_IVbsEdit_2015.Visible = true;
		_IVbsEdit_2015.Enabled = true;
		_IVbsEdit_2015.TabStop = true;
		_IVbsEdit_2015.BackColor = 0xc0c0c0;
		_IVbsEdit_2015.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2015);
		_IVbsEdit_2015.OnValidate2 += new Interfaces.__OnValidate2Handler__(OnValidate_Langtext_C2015);
		return _IVbsEdit_2015;
	}
	
	/// <summary>
	/// Right-hand field of the last row, from -46 to -6, after label C1011.
	/// </summary>
	private IVbsEdit Create_Langtext_IVbsEdit_2016()
	{
		IVbsEdit _IVbsEdit_2016 = FORM.Create_IVbsEdit("C2016");
		_IVbsEdit_2016.Text = "geschlossen am";
		_IVbsEdit_2016.x = -46;
		_IVbsEdit_2016.y = 92;
		_IVbsEdit_2016.cx = 40;
		_IVbsEdit_2016.cy = 12;
		_IVbsEdit_2016.Visible = true;
		_IVbsEdit_2016.Enabled = true;
		_IVbsEdit_2016.TabStop = true;
		_IVbsEdit_2016.BackColor = 0xc0c0c0;
		_IVbsEdit_2016.OnGetSource += new Interfaces.__OnGetSourceHandler__(Source_Langtext_C2016);
		_IVbsEdit_2016.OnValidate2 += new Interfaces.__OnValidate2Handler__(OnValidate_Langtext_C2016);
		return _IVbsEdit_2016;
	}
} // end fm002710_code

}
