/*
 * Creates the "C2001" grid subform for the Abrechnen page, binds it to the WARTUNGSAUFTRAEGE
 * table, attaches this module's handlers to its grid events and hands back the ready grid.
 */
using craftsBase;
using craftsBase.Interfaces;
using saXmlHtmlParser;

namespace dalririo.translated
{
	public partial class fm002706_code : craftsBase.Modules.CVbsFormModule, dalririo.translated.Ifm002706_code
	{
		#region Lokale SubForms und SubForm Parameter
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Abrechnen_IVbsSubFormGrid_2001()
		{
			var o = FORM.Create_IVbsSubFormGrid("C2001");
			// The text holds three semicolon-separated parts: an INI file path relative to the
			// working folder, the section name and the control id.
			o.Text = "..\\VBS\\FM002706.INI;Abrechnen;C2001;";
			o.x = 2;
			o.y = 2;
			o.cx = -2;
			o.cy = -2;
			o.Visible = true;
			o.Enabled = true;
			o.TabStop = true;
			
			o.TableName = "WARTUNGSAUFTRAEGE";
			o.CurrentKey = 4;
			o.KeyFilterLen = 8;
			o.InvertOrder = false;
			// The layout handler is the module's shared OnDesignGridLayout, not a C2001-specific
			// one.
			o.OnDesign += new craftsBase.Interfaces.__OnGridDesignHandler__(OnDesignGridLayout);
			o.OnCalcUserColumn += new craftsBase.Interfaces.__OnCalcUserColumnHandler__(CalcUserCol_Abrechnen_C2001);
			o.OnInsert += new craftsBase.Interfaces.__OnInsertHandler__(OnInsert_Abrechnen_C2001);
			o.OnDelete += new craftsBase.Interfaces.__OnDeleteHandler__(OnDelete_Abrechnen_C2001);
			o.OnColumnChange += new craftsBase.Interfaces.__OnColumnChangeHandler__(OnColumnChange_Abrechnen_C2001);
			o.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Abrechnen_C2001);
			o.OnClick += new craftsBase.Interfaces.__OnDblClickHandler__(OnClick_Abrechnen_C2001);
			o.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Abrechnen_C2001);
			o.OnProperties += new craftsBase.Interfaces.__OnPropertiesHandler__(OnProperties_Abrechnen_C2001);
			// This runs only after every property and handler above has been set.
			o.OnAfterInit();
			
			return o;
		}
		#endregion
	}
}
