/*
 * Declares the contracts for an application form, the site that hosts it, and the subforms that
 * hold its controls. The form carries action-enable flags, grid and layout settings, a subform and
 * a toolbar, module calls, JSON messaging, and factories that create controls by name. Subforms
 * reach their controls by integer id and offer typed lookups for text boxes, grids, combo boxes,
 * timers and web views. The site exposes the form and closes its page, modal or not.
 */
using saRecordLib;
using saXmlHtmlParser.Json;

namespace craftsBase.Interfaces
{
	/// <summary>
	/// Summary description for IcraftsForm.
	/// </summary>
	public interface ICraftsForm
	{
		/// <summary>
		/// Handlers take a local name and return a string, the same shape as MapLocalFile at the
		/// end of the interface.
		/// </summary>
		event __OnMapLocalFileHandler__ OnMapLocalFile;


		// get-props only

		object            PARAM       { get; }
		/// <summary>
		/// PARAM is typed object, so callers cast it to whatever they expect.
		/// </summary>
		bool              ParamExists { get; }    


		// small-props


		string            Title       { get; set; }
		/// <summary>
		/// Each action has its own read-write flag, and the flags are independent of one another.
		/// </summary>
		bool              AcceptEnabled { get; set; }
		bool              DeleteEnabled { get; set; }
		bool              InsertEnabled { get; set; }
		bool              PrintEnabled  { get; set; }
		bool              SaveEnabled   { get; set; }
		bool              SearchEnabled { get; set; }
		bool              CloseEnabled  { get; set; }
		bool              ImportEnabled { get; set; }
		bool              ExportEnabled { get; set; }
		bool              DlgOptionsEnabled { get; set; }
        bool              CopyEnabled  { get; set; }
        bool              PasteEnabled { get; set; }


        int               SplitMode           { get; set; }
        bool              SplitHorizontal     { get; set; }
        int               SplitHorizontalX    { get; set; }

        bool              GridVisible         { get; set; }
        bool              SubFormVisible      { get; set; }


        /// <summary>
        /// DATA is get-only and has the same IsaGridRecord type that GetGrid returns and that
        /// __OnGridDesignHandler__ receives.
        /// </summary>
        IsaGridRecord     DATA            { get; }

        /// <summary>
        /// GridName, LayoutName and TableName match the parameters of __OnGridDesignHandler__ of
        /// the same names.
        /// </summary>
        string            GridName        { get; set; }

		string            LayoutName      { get; set; }

		string            TableName       { get; set; }

		bool              GridColors      { get; set; }

		string            Profile         { get; set; }

		int               KeyFilterLen    { get; set; }

		bool              RecordFilter    { get; set; }


		// Methoden

		bool              ValidateGrid    { get; set; }

		bool              SetupGrid();


		// Sub-Stuff

		bool              SubFormPresent   { get; }        

		// Sites-Params

		string            DlgPages         { get; set; }
		string            PageTitles       { get; set; }


		ICraftsSubForm    SubForm   { get; }

		/// <summary>
		/// cx and cy default to 0, so callers may pass only the subform name.
		/// </summary>
		void              SetSubForm( string bsSubFormName, int cx = 0, int cy = 0 );


		// Toolbar

		int               ToolSpace        { get; set; }

		/// <summary>
		/// Toolbar has the same type as SubForm, so its controls are reached by integer id in the
		/// same way.
		/// </summary>
		ICraftsSubForm    Toolbar          { get; }

        void              CreateToolbar();

        /// <summary>
        /// Takes a subform name, like SetSubForm, while CreateToolbar takes none.
        /// </summary>
        void              CreateToolbarEx(string bsSubFormName);


        // Module Interface

        bool              CallDalriRioMain();
		bool              CallOnExit();
		bool              CallOnInit();



		// Ext. Module Interface

		/// <summary>
		/// Dynamisches Ausführen einer Methode im Moudlulcode (vbs).
		/// </summary>
		/// <returns>Das Ergebnis der moudle-member-methode.</returns>
        object            InvokeModuleMemberByName( string bsEvent, object[] args, bool ShowError );


		/// <summary>
		/// Setzt DialogId auf den übergebenen Wert.
        /// </summary>
        /// <param name="DialogId">Innerhalb der Form einzigartiger Wert.</param>
		void              SetDialogId( string DialogId );

        /// <summary>
        /// Liefert die DialogID per aktueller Property zurück.
        /// </summary>
        string GetDialogId();


        void              UpdateFormLayout( bool fCreate );


		// Wait-Counter

		int               WaitCount  { get; set; }



		// Messages

		void              PostEvent( string bsEventName );
		/// <summary>
		/// This overload adds a JSON payload to the event, and the one above sends the name alone.
		/// </summary>
		void              PostEvent( string bsEventName, JsonStructure userData );

		void              InvokeOnClient( string bsFunctionName, JsonStructure msgParams );
		void              Close();
		void              EndModal();
		
		
		bool              ShowUnhandledMessageError { get; set; }

		/// <summary>
		/// Takes a whole JSON message, while DispatchControlMessage below takes the message name
		/// and its parameters separately.
		/// </summary>
		bool              HandleMessage( JsonStructure msg );


		bool              DispatchControlMessage( string msgName, JsonStructure msgParams );



		// Statement-Factories

		ICraftsSubForm    Create_SubForm( string bsName );
		/// <summary>
		/// Most factories come in pairs: one takes only a name, and the other also takes x, y, cx,
		/// cy and a text, matching the position, size and Text members of ICraftsControl.
		/// </summary>
		IVbsStatic        Create_IVbsStatic( string bsName );
		IVbsStatic        Create_IVbsStatic( string bsName, int x, int y,
		                                     int cx, int cy, string bsText );

		IVbsGroupbox      Create_IVbsGroupbox( string bsName );
		IVbsGroupbox      Create_IVbsGroupbox( string bsName, int x, int y,
            							       int cx, int cy, string bsText );

		IVbsEdit          Create_IVbsEdit( string bsName );
		IVbsEdit          Create_IVbsEdit( string bsName, int x, int y,
			                               int cx, int cy, string bsText );

		/// <summary>
		/// Text box, icon button, radio button, combo box, timer and web view factories take only a
		/// name.
		/// </summary>
		IVbsTextBox       Create_IVbsTextBox( string bsName );

		IVbsPushButton    Create_IVbsPushButton( string bsName );
		IVbsPushButton    Create_IVbsPushButton( string bsName, int x, int y,
			                                     int cx, int cy, string bsText );

		IVbsIconButton    Create_IVbsIconButton( string bsName );

		IVbsCheckbox      Create_IVbsCheckbox( string bsName );
		IVbsCheckbox      Create_IVbsCheckbox( string bsName, int x, int y, int cx,
			                                   int cy, string bsText );

        IVbsRadioButton   Create_IVbsRadioButton( string bsName );

        IVbsCombobox      Create_IVbsCombobox( string bsName );

		IVbsTimerControl  Create_IVbsTimerControl( string bsName );
		


        IVbsSubFormGrid   Create_IVbsSubFormGrid( string bsName );
		IVbsSubFormGrid   Create_IVbsSubFormGrid( string bsName, int x, int y, 
                                                  int cx, int cy, string bsText );


        IVbsWebViewControl Create_IVbsWebViewControl( string bsName );


		bool              Messages { get; set; }
		
		string            StatusText {get;set;}

		void              Beep();

        string            MapLocalFile( string bsName ); 
    }


  /// <summary>
  /// Hosts an application form and closes its page, modal or not.
  /// </summary>
  public interface ICraftsFormSite
  {
    ICraftsForm AppForm { get; }

    void ClosePage();

    /// <summary>
    /// Modal and non-modal pages are closed by separate calls.
    /// </summary>
    void CloseModalPage();
  }


	/// <summary>
	/// Controls are addressed by integer id.
	/// </summary>
	public interface ICraftsSubForm
	{
		string     PageName     { get; set; }
        /// <summary>
        /// FocusControl and KontextButton are plain ints, like the ids the lookups below take.
        /// </summary>
        int        FocusControl { get; set; }
        int        KontextButton{ get; set; }

        object     UserData     { get; set; }


        void UpdateControls();


		void UpdateItem( int id );
		void ShowItem( int id, bool bShow, bool bTabStop );


		/// <summary>
		/// Unlike GetControlData, this takes a maxLen as well as the id.
		/// </summary>
		string GetControlText( int id, int maxLen );
		void SetControlText( int id,
			string bsText );

		string GetControlData( int id );


		/// <summary>
		/// AddControl returns a bool, and Control(id) returns the control in its ICraftsControl
		/// form.
		/// </summary>
		bool AddControl( ICraftsControl controlToAdd );
		ICraftsControl Control( int id );

		IVbsTextBox GetTextBox( int id );

		/// <summary>
		/// Returns a grid record rather than a control, the same type as the form's DATA.
		/// </summary>
		saRecordLib.IsaGridRecord  GetGrid( int id );

        IVbsCombobox GetComboBox( int id );

		IVbsTimerControl   GetTimerControl( int id );

        IVbsWebViewControl GetWebViewControl( int id );
	}

}
