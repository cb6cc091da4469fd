/*
 * Builds the "Page1008" sub-form, which has a group box, four labels and four edit fields. Each
 * label is paired with the edit field on the same row. The edit fields take their values and
 * validation from page-specific handlers. CreateSubForm_Page1008 asks FORM for an empty sub-form.
 * For each control id it calls a Create_Page1008_ factory, adds the result to the sub-form, and
 * wraps the whole step in the before/after creation hooks.
 */
#region -- Header
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using craftsBase.Modules;
using craftsBase.Interfaces;
#endregion

namespace dalririo.translated
{
	public partial class fm000103_code:CVbsFormModule, Ifm000103_code
	{

		/// <summary>
		/// Controls are added in id order: the group box 1001, then labels 1002 to 1005, then edits
		/// 2001 to 2004. The finished sub-form is returned even if the hooks skipped every control.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page1008()
		{
			ICraftsSubForm SET_SF= FORM.Create_SubForm("Page1008");
			
			// When OnBeforeCreateSubFormControl returns false, the factory is never called and the
			// control is left out of the sub-form.
			if (OnBeforeCreateSubFormControl(SET_SF,1001))
			{
				IVbsGroupbox c= Create_Page1008_IVbsGroupbox_1001(); 
				SET_SF.AddControl(c);
				// This hook runs after AddControl, so it receives a control that already belongs
				// to SET_SF.
				OnAfterCreateSubFormControl(SET_SF,1001, c);
			}
			
			if (OnBeforeCreateSubFormControl(SET_SF,1002))
			{
				IVbsStatic c= Create_Page1008_IVbsStatic_1002(); 
				SET_SF.AddControl(c);
				OnAfterCreateSubFormControl(SET_SF,1002, c);
			}
			
			if (OnBeforeCreateSubFormControl(SET_SF,1003))
			{
				IVbsStatic c= Create_Page1008_IVbsStatic_1003(); 
				SET_SF.AddControl(c);
				OnAfterCreateSubFormControl(SET_SF,1003, c);
			}
			
			if (OnBeforeCreateSubFormControl(SET_SF,1004))
			{
				IVbsStatic c= Create_Page1008_IVbsStatic_1004(); 
				SET_SF.AddControl(c);
				OnAfterCreateSubFormControl(SET_SF,1004, c);
			}
			
			if (OnBeforeCreateSubFormControl(SET_SF,1005))
			{
				IVbsStatic c= Create_Page1008_IVbsStatic_1005(); 
				SET_SF.AddControl(c);
				OnAfterCreateSubFormControl(SET_SF,1005, c);
			}
			
			if (OnBeforeCreateSubFormControl(SET_SF,2001))
			{
				IVbsEdit c= Create_Page1008_IVbsEdit_2001(); 
				SET_SF.AddControl(c);
				OnAfterCreateSubFormControl(SET_SF,2001, c);
			}
			
			if (OnBeforeCreateSubFormControl(SET_SF,2002))
			{
				IVbsEdit c= Create_Page1008_IVbsEdit_2002(); 
				SET_SF.AddControl(c);
				OnAfterCreateSubFormControl(SET_SF,2002, c);
			}
			
			if (OnBeforeCreateSubFormControl(SET_SF,2003))
			{
				IVbsEdit c= Create_Page1008_IVbsEdit_2003(); 
				SET_SF.AddControl(c);
				OnAfterCreateSubFormControl(SET_SF,2003, c);
			}
			
			if (OnBeforeCreateSubFormControl(SET_SF,2004))
			{
				IVbsEdit c= Create_Page1008_IVbsEdit_2004(); 
				SET_SF.AddControl(c);
				OnAfterCreateSubFormControl(SET_SF,2004, c);
			}
			
			return SET_SF;
		}
		private IVbsGroupbox Create_Page1008_IVbsGroupbox_1001()
		{
			// The group box is added before any label or edit, so it comes first in the sub-form's
			// control order.
			IVbsGroupbox c= FORM.Create_IVbsGroupbox("C1001"); 

			/// <summary> 
			/// 			sonstige Pflichtangaben für elektronische Rechnungen und GAEB-x89
			/// <summary> 
			c.Text= @"Sonstige Pflichtangaben für elektronische Rechnungen und GAEB-x89";
			c.x= 2;
			c.y= 2;
			c.cx= -2;
			c.cy= -2;
			c.Visible= true;
			c.Enabled= true;
			return (IVbsGroupbox)c;

		}
		private IVbsStatic Create_Page1008_IVbsStatic_1002()
		{
			IVbsStatic c= FORM.Create_IVbsStatic("C1002"); 

			/// <summary> 
			/// 			Pflichtangaben
			/// <summary> 
			c.Text= @"Pflichtangaben";
			// Each label starts at x 8 and is 60 wide, so it ends at 68. The edits start at 70,
			// which leaves a gap of 2 between a label and its field.
			c.x= 8;
			c.y= 16;
			c.cx= 60;
			c.cy= 8;
			c.Visible= true;
			c.Enabled= true;
			c.InputType= craftsInputType.Static;
			return (IVbsStatic)c;

		}
		private IVbsStatic Create_Page1008_IVbsStatic_1003()
		{
			IVbsStatic c= FORM.Create_IVbsStatic("C1003"); 

			/// <summary> 
			/// 			Pflichtangaben 2
			/// <summary> 
			c.Text= @"Pflichtangaben 2";
			c.x= 8;
			// The label rows step down by 14: y is 16, 30, 44 and 58.
			c.y= 30;
			c.cx= 60;
			c.cy= 8;
			c.Visible= true;
			c.Enabled= true;
			c.InputType= craftsInputType.Static;
			return (IVbsStatic)c;

		}
		private IVbsStatic Create_Page1008_IVbsStatic_1004()
		{
			IVbsStatic c= FORM.Create_IVbsStatic("C1004"); 

			/// <summary> 
			/// 			Pflichtangaben 3
			/// <summary> 
			c.Text= @"Pflichtangaben 3";
			c.x= 8;
			c.y= 44;
			c.cx= 60;
			c.cy= 8;
			c.Visible= true;
			c.Enabled= true;
			c.InputType= craftsInputType.Static;
			return (IVbsStatic)c;

		}
		private IVbsStatic Create_Page1008_IVbsStatic_1005()
		{
			IVbsStatic c= FORM.Create_IVbsStatic("C1005"); 

			/// <summary> 
			/// 			Peppol Adresse
			/// <summary> 
			c.Text= @"Peppol Adresse";
			c.x= 8;
			c.y= 58;
			c.cx= 60;
			c.cy= 8;
			c.Visible= true;
			c.Enabled= true;
			c.InputType= craftsInputType.Static;
			return (IVbsStatic)c;

		}
		private IVbsEdit Create_Page1008_IVbsEdit_2001()
		{
			IVbsEdit c= FORM.Create_IVbsEdit("C2001"); 

			c.Text= @"Zeile 1";
			c.x= 70;
			// Each edit sits 2 above its label's y and is 12 tall against the label's 8. For row 1
			// the label spans 16 to 24 and the edit spans 14 to 26, so both have their midline at
			// 20.
			c.y= 14;
			c.cx= -8;
			c.cy= 12;
			c.Visible= true;
			c.Enabled= true;
			c.TabStop= true;
			// The source and validation handlers are tied to this edit by the suffix C2001.
			// Handlers for the other edits follow the same naming pattern.
			c.OnGetSource += Source_Page1008_C2001;
			c.OnValidate2 += OnValidate_Page1008_C2001;
			return (IVbsEdit)c;

		}
		private IVbsEdit Create_Page1008_IVbsEdit_2002()
		{
			IVbsEdit c= FORM.Create_IVbsEdit("C2002"); 

			c.Text= @"Zeile 2";
			c.x= 70;
			c.y= 28;
			c.cx= -8;
			c.cy= 12;
			c.Visible= true;
			c.Enabled= true;
			c.TabStop= true;
			c.OnGetSource += Source_Page1008_C2002;
			c.OnValidate2 += OnValidate_Page1008_C2002;
			return (IVbsEdit)c;

		}
		private IVbsEdit Create_Page1008_IVbsEdit_2003()
		{
			IVbsEdit c= FORM.Create_IVbsEdit("C2003"); 

			c.Text= @"Zeile 3";
			c.x= 70;
			c.y= 42;
			c.cx= -8;
			c.cy= 12;
			c.Visible= true;
			c.Enabled= true;
			c.TabStop= true;
			c.OnGetSource += Source_Page1008_C2003;
			c.OnValidate2 += OnValidate_Page1008_C2003;
			return (IVbsEdit)c;

		}
		private IVbsEdit Create_Page1008_IVbsEdit_2004()
		{
			IVbsEdit c= FORM.Create_IVbsEdit("C2004"); 

			c.Text= @"Peppol Adresse";
			c.x= 70;
			c.y= 56;
			c.cx= -8;
			c.cy= 12;
			c.Visible= true;
			c.Enabled= true;
			c.TabStop= true;
			// Of the four edits, only the Peppol address field sets a TextLimit, so only its input
			// is capped at 40 characters.
			c.TextLimit= 40;
			c.OnGetSource += Source_Page1008_C2004;
			c.OnValidate2 += OnValidate_Page1008_C2004;
			return (IVbsEdit)c;

		}
	}
}
