/*
 * Builds the controls of the second settings page of a form module: 4 numeric edit fields stacked
 * at x 90 and 23 checkboxes laid out from x 138, some rows holding a second box at x 270. Each
 * factory asks base.FORM to create a control under a fixed id such as "C2036", then sets its
 * caption, position, size and flags. It then subscribes handlers named after that id: OnGetSource
 * plus OnValidate2 for edits, OnGetSource plus OnClick for checkboxes. Each factory returns the
 * configured control to its caller and keeps no reference of its own.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
namespace dalririo.translated {
	public partial class fm000104_code :craftsBase.Modules.CVbsFormModule, Ifm000104_code {
		#region Controls
		#region Page "Page1001"
		#region Page "Page1002"
		#region C2036	- NK-Menge
		/// <summary>
		/// The handler names subscribed below must match methods of this class, so renaming
		/// Source_Page1002_C2036 or OnValidate_Page1002_C2036 means changing this factory too, or
		/// it will not compile.
		/// </summary>
		IVbsEdit Create_Page1002_IVbsEdit_2036() {
			IVbsEdit rc;
			// rc is whatever FORM returns for "C2036"; every following assignment configures that
			// one instance before it is handed back.
			rc = base.FORM.Create_IVbsEdit("C2036");
			rc.Text = "NK-Menge";
			// Edit fields share x 90, width 30 and height 12, and their y values step by 14 (196,
			// 210, 224, 238). For example, this field's bottom edge at 208 (196 + 12) leaves a
			// 2-unit gap above the next field at 210.
			rc.x = 90;
			rc.y = 196;
			rc.cx = 30;
			rc.cy = 12;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			// A limit of 3 is also used by C2057, while C2045 uses 5 with two decimals and C2044
			// sets no limit at all.
			rc.TextLimit = 3;
			
			// Handlers are attached only after caption, geometry and flags are set, so none of
			// those assignments can reach the two handlers; both subscriptions belong to this
			// newly created control only.
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2036);
			rc.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2036);
			return rc;
		}
		#endregion C2036
		#region C2044	- 5038 delerr : Löscherr (0)
		/// <summary>
		/// Same pattern as C2036, one row lower at y 210; the caption is only the numeric prefix of
		/// the region label, because Text alone decides what is shown.
		/// </summary>
		IVbsEdit Create_Page1002_IVbsEdit_2044() {
			IVbsEdit rc;
			rc = base.FORM.Create_IVbsEdit("C2044");
			rc.Text = "5038";
			rc.x = 90;
			rc.y =210;
			rc.cx = 30;
			rc.cy =12;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			// Neither TextLimit nor Decimals is set here, so this field keeps whatever limits
			// Create_IVbsEdit gives a new edit.
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2044);
			rc.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2044);
			return rc;
		}
		#endregion C2044 - 5038 delerr : Löscherr (0)
		#region C2045	- 5039 Mehrmenge pos (5%)
		/// <summary>
		/// Third edit at y 224; it is the only edit in this group that sets Decimals.
		/// </summary>
		IVbsEdit Create_Page1002_IVbsEdit_2045() {
			IVbsEdit rc;
			rc = base.FORM.Create_IVbsEdit("C2045");
			rc.Text = "5039";
			rc.x = 90;
			rc.y = 224;
			rc.cx = 30;
			rc.cy = 12;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			// Both limits are set before the handlers are wired, so Source_Page1002_C2045 and
			// OnValidate_Page1002_C2045 always work on a control that already carries them.
			rc.TextLimit = 5;
			rc.Decimals = 2;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2045);
			rc.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2045);
			return rc;
		}
		#endregion C2045 - 5039 Mehrmenge pos (5%)
		#region C2057	- 5286 cx: Ort der GAEB-Pos.Nr. (Anteil)
		/// <summary>
		/// Last edit, at y 238, so its bottom edge lands at 250 (238 + 12), the lowest point of any
		/// control built here.
		/// </summary>
		IVbsEdit Create_Page1002_IVbsEdit_2057() {
			IVbsEdit rc;
			rc = base.FORM.Create_IVbsEdit("C2057");
			rc.Text = "5286 cx";
			rc.x = 90;
			rc.y = 238;
			rc.cx = 30;
			rc.cy = 12;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.TextLimit = 3;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2057);
			rc.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2057);
			return rc;
		}
		#endregion C2057 - 5286 cx: Ort der GAEB-Pos.Nr. (Anteil)
		#region C2033	- 5001: Absolutwerte kalkulieren - ( berechnete Felder redundant speichern)
		/// <summary>
		/// Top of the left checkbox column at x 138, y 14. Checkbox rows use height 8 and step y by
		/// 8, so consecutive rows touch with no gap between them.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2033() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2033");
			rc.Text = "5001: Absolutwerte kalkulieren - (berechnete Felder redundant speichern)";
			rc.x = 138;
			rc.y = 14;
			// 8-16 evaluates to -8. That width is used by every right-column box and by 8 of the
			// 11 single left-column rows; the other expression in use, 8+122, gives 130.
			rc.cx =  8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2033);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2033);
			return rc;
		}
		#endregion C2033 - 5001: Absolutwerte kalkulieren - ( berechnete Felder redundant speichern)
		#region C2012	- 5002: Kalkulation laut Stammdaten
		/// <summary>
		/// C2012 opens the first paired row at y 22. Its width of 130 ends at x 268 (138 + 130),
		/// two units before C2013 starts at x 270 in the same row.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2012() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2012");
			rc.Text = "5002: Kalkulation laut Stammdaten";
			rc.x = 138;
			rc.y = 22;
			rc.cx =  8+122;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2012);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2012);
			return rc;
		}
		#endregion C2012 - 5002: Kalkulation laut Stammdaten
		#region C2013	- 5003: Zubehör übernehmen
		/// <summary>
		/// Right-column partner of C2012; it shares y 22 and, like every other box at x 270, uses
		/// width -8.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2013() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2013");
			rc.Text = "5003: Zubehör übernehmen";
			rc.x = 270;
			rc.y = 22;
			rc.cx = 8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2013);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2013);
			return rc;
		}
		#endregion C2013 - 5003: Zubehör übernehmen
		#region C2014	- 5004: Lohnanteil berücksichtigen
		/// <summary>
		/// Left box of the paired row at y 30, using the same 138/130 geometry as C2012, with C2015
		/// at x 270.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2014() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2014");
			rc.Text = "5004: Lohnanteil berücksichtigen";
			rc.x = 138;
			rc.y = 30;
			rc.cx =  8+122;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2014);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2014);
			return rc;
		}
		#endregion C2014 - 5004: Lohnanteil berücksichtigen
		#region C2015	- 5005: Verkaufspreis 2 voreingestellt
		/// <summary>
		/// Right box of the y 30 row.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2015() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2015");
			rc.Text = "5005: Verkaufspreis 2 voreingestellt";
			rc.x = 270;
			rc.y = 30;
			rc.cx = 8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2015);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2015);
			return rc;
		}
		#endregion C2015 - 5005: Verkaufspreis 2 voreingestellt
		#region C2016	- 5006: titelweise gegliedert
		/// <summary>
		/// Left box of the third paired row at y 38, whose partner is C2017.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2016() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2016");
			rc.Text = "5006: titelweise gegliedert";
			rc.x = 138;
			rc.y = 38;
			rc.cx = 8+122;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2016);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2016);
			return rc;
		}
		#endregion C2016 - 5006: titelweise gegliedert
		#region C2017	- 5007: manueller Positionsmodus
		/// <summary>
		/// Right box of the y 38 row; below it, each row from y 46 to 102 holds a single
		/// left-column box.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2017() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2017");
			rc.Text = "5007: manueller Positionsmodus";
			rc.x = 270;
			rc.y = 38;
			rc.cx = 8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2017);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2017);
			return rc;
		}
		#endregion C2017 - 5007: manueller Positionsmodus
		#region C2046	- 5042: Sollaufschlagsvorgabe auf Summen ändert auch Alternativen und Bedarfspositionen
		/// <summary>
		/// The checkbox factories subscribe OnClick where the edit factories subscribe OnValidate2,
		/// so this box's reaction goes through OnClick_Page1002_C2046. The long caption sits alone
		/// on its row at y 46.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2046() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2046");
			rc.Text = "5042: Sollaufschlagsvorgabe auf Summen ändert auch Alternativen und Bedarfspositionen";
			rc.x = 138;
			rc.y = 46;
			rc.cx =  8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2046);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2046);
			return rc;
		}
		#endregion C2046 - 5042: Sollaufschlagsvorgabe auf Summen ändert auch Alternativen und Bedarfspositionen
		#region C2047	- 5043: Warnung beim Aufmessen von NEP-Positionen
		/// <summary>
		/// Single row at y 54, 8 below C2046.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2047() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2047");
			rc.Text = "5043: Warnung beim Aufmessen von NEP-Positionen";
			rc.x = 138;
			rc.y = 54;
			rc.cx =  8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2047);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2047);
			return rc;
		}
		#endregion C2047 - 5043: Warnung beim Aufmessen von NEP-Positionen
		#region C2048	- 5044: Soll EK je 1 anstelle Brutto / Netto verwenden, wenn ausgefüllt.
		/// <summary>
		/// Single row at y 62.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2048() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2048");
			rc.Text = "5044: Soll EK je 1 anstelle Brutto / Netto verwenden, wenn ausgefüllt.";
			rc.x = 138;
			rc.y = 62;
			rc.cx =  8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2048);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2048);
			return rc;
		}
		#endregion C2048 - 5044: Soll EK je 1 anstelle Brutto / Netto verwenden, wenn ausgefüllt.
		#region C2049	- 5047: Belegloses Lagerab- und Zugangsverfahren analog Version 3.3
		/// <summary>
		/// Single row at y 70.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2049() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2049");
			rc.Text = "5047: Belegloses Lagerab- und Zugangsverfahren analog Version 3.3";
			rc.x = 138;
			rc.y = 70;
			rc.cx =  8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2049);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2049);
			return rc;
		}
		#endregion C2049 - 5047: Belegloses Lagerab- und Zugangsverfahren analog Version 3.3
		#region C2050	- 5048: Belege nicht automatisch als XML sichern (nicht empfohlen)
		/// <summary>
		/// Single row at y 78.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2050() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2050");
			rc.Text = "5048: Belege nicht automatisch als XML sichern (nicht empfohlen)";
			rc.x = 138;
			rc.y = 78;
			rc.cx =  8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2050);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2050);
			return rc;
		}
		#endregion C2050 - 5048: Belege nicht automatisch als XML sichern (nicht empfohlen)
		#region C2051	- 5059: Belegabhängige Kalkulationsgruppen beim Verarbeiten behalten.
		/// <summary>
		/// Single row at y 86.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2051() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2051");
			rc.Text = "5059: Belegabhängige Kalkulationsgruppen beim Verarbeiten behalten.";
			rc.x = 138;
			rc.y = 86;
			rc.cx =  8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2051);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2051);
			return rc;
		}
		#endregion C2051 - 5059: Belegabhängige Kalkulationsgruppen beim Verarbeiten behalten.
		#region C2053	- 5067: EP-Aufgliederung nach EFB 223 vorschlagen
		/// <summary>
		/// C2053 is created before C2052 and sits above it (y 94 versus 102), so the order of the
		/// factories follows screen position rather than id order.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2053() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2053");
			rc.Text = "5067: EP-Aufgliederung nach EFB 223 vorschlagen";
			rc.x = 138;
			rc.y = 94;
			rc.cx =  8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2053);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2053);
			return rc;
		}
		#endregion C2053 - 5067: EP-Aufgliederung nach EFB 223 vorschlagen
		#region C2052	- 5065: Paketbestandteile additiv übernehmen
		/// <summary>
		/// C2052 at y 102 is a single left-column row but uses width 130, as C2062 and C2064 below
		/// also do.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2052() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2052");
			rc.Text = "5065: Paketbestandteile additiv übernehmen";
			rc.x = 138;
			rc.y = 102;
			rc.cx =  8+122;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2052);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2052);
			return rc;
		}
		#endregion C2052 - 5065: Paketbestandteile additiv übernehmen
		#region C2054	- 5264: Aufmaßkarte erhält Focus automatisch
		/// <summary>
		/// Left box of the paired row at y 110, partnered with C2055 at x 270.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2054() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2054");
			rc.Text = "5264: Aufmaßkarte erhält Focus automatisch";
			rc.x = 138;
			rc.y = 110;
			rc.cx =  8+122;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2054);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2054);
			return rc;
		}
		#endregion C2054 - 5264: Aufmaßkarte erhält Focus automatisch
		#region C2055	- 5265: Alternative Kalkulationsliste
		/// <summary>
		/// Right box of the y 110 row.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2055() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2055");
			rc.Text = "5265: Alternative Kalkulationsliste";
			rc.x = 270;
			rc.y = 110;
			rc.cx = 8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2055);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2055);
			return rc;
		}
		#endregion C2055 - 5265: Alternative Kalkulationsliste
		#region C2056	- 5283: Verbuchen erlaubt nicht voreingestellt
		/// <summary>
		/// Left box of the y 118 row. Its partner is C2058, which skips id 2057, the id used by the
		/// edit field at x 90.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2056() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2056");
			rc.Text = "5283: Verbuchen erlaubt nicht voreingestellt";
			rc.x = 138;
			rc.y = 118;
			rc.cx =  8+122;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2056);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2056);
			return rc;
		}
		#endregion C2056 - 5283: Verbuchen erlaubt nicht voreingestellt
		#region C2058	- 5302: Ktr. bei Verarbeitung vorgeben
		/// <summary>
		/// Right box of the y 118 row.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2058() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2058");
			rc.Text = "5302: Ktr. bei Verarbeitung vorgeben";
			rc.x = 270;
			rc.y = 118;
			rc.cx = 8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2058);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2058);
			return rc;
		}
		#endregion C2058 - 5302: Ktr. bei Verarbeitung vorgeben
		#region C2059	- 5304: Positionstext immer schützen
		/// <summary>
		/// Left box of the last paired row at y 126, with C2060 on the right.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2059() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2059");
			rc.Text = "5304: Positionstext immer schützen";
			rc.x = 138;
			rc.y = 126;
			rc.cx =  8+122;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2059);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2059);
			return rc;
		}
		#endregion C2059 - 5304: Positionstext immer schützen
		#region C2060	- 5305: Positionstext bei GAEB schützen
		/// <summary>
		/// Right box of the y 126 row, and the last control placed at x 270.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2060() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2060");
			rc.Text = "5305: Positionstext bei GAEB schützen";
			rc.x = 270;
			rc.y = 126;
			rc.cx = 8-16;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2060);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2060);
			return rc;
		}
		#endregion C2060 - 5305: Positionstext bei GAEB schützen
		#region C2062	- 5329: Schnelle Anzeigefeldermittlung
		/// <summary>
		/// Single row at y 134 with width 130.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2062() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2062");
			rc.Text = "5329: Schnelle Anzeigefeldermittlung";
			rc.x = 138;
			rc.y = 134;
			rc.cx =  8+122;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2062);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2062);
			return rc;
		}
		#endregion C2062 - 5329: Schnelle Anzeigefeldermittlung
		#region C2064	- 5343: Unterpakete aus Ablage zulassen
		/// <summary>
		/// Lowest checkbox, at y 142, with its bottom edge at 150. The edit fields start further
		/// down at y 196, in their own column at x 90 to the left of the checkboxes.
		/// </summary>
		IVbsCheckbox Create_Page1002_IVbsCheckbox_2064() {
			IVbsCheckbox rc;
			rc = base.FORM.Create_IVbsCheckbox("C2064");
			rc.Text = "5343: Unterpakete aus Ablage zulassen";
			rc.x = 138;
			rc.y = 142;
			rc.cx =  8+122;
			rc.cy = 8;
			rc.Visible = true; rc.Enabled = true;
			rc.TabStop=true;
			rc.OnGetSource +=new __OnGetSourceHandler__(Source_Page1002_C2064);
			rc.OnClick +=new __OnClickHandler__(OnClick_Page1002_C2064);
			return rc;
		}
		#endregion C2064 - 5343: Unterpakete aus Ablage zulassen
		#endregion Page "Page1002"
		#endregion Page Page1001
		#endregion Controls
	}
}
