/*
 * Parameter bag passed to dialogs and forms, holding an optional data record and many string
 * fields. Several properties are alternate names for the same storage. m_BelNr, m_Stamp and
 * m_ArtNr share m_Nr; m_BelArt shares m_BelegArt; m_KontoPers shares m_DebKonto; m_Projekt shares
 * m_PrjNr; and m_Root shares m_XML. m_Auftrag and m_Objekt both return m_Data. Clone copies a
 * chosen subset of fields into a new instance.
 */
using System;

using craftsBase.Client;
using saRecordLib;
using saXmlHtmlParser.Xml;

using craftsMgt.saScriptLib;

namespace craftsBase.Modules
{
	public class CVbsDialogParameters
	{
		public string m_Art { get; set; } = "";
		public string m_Lkz { get; set; } = "";
		public string m_Nr { get; set; } = "";
		public string m_TypFilter { get; set; } = "";
		public string m_BelegArt { get; set; } = "";
		public string m_Type { get; set; } = "";

		public string m_TypeToInsert { get; set; } = "";
		public string m_KdNr { get; set; } = "";
		public string m_DebKonto { get; set; } = "";
		public string m_KontoSach { get; set; } = "";
		public string m_PrjNr { get; set; } = "";
		public string m_BestNr { get; set; } = "";
		public string m_Datum { get; set; } = "";

		IsaRecord m_DataRec;
		public CVbsDialogParameters()
		{
		}

		/// <summary>
		/// When a table name is given, a record for that table is created through currentBase.BSH.
		/// Otherwise m_Data stays null, and currentBase is not used.
		/// </summary>
		public CVbsDialogParameters(CVbsBase currentBase, String bsTableName = null)
		{
			if (bsTableName != null)
			{
				m_DataRec = currentBase.BSH.CreateRecord(bsTableName);
			}
		}

		public IsaRecord m_Data
		{
			get
			{
				return m_DataRec;
			}
			set
			{
				// The setter stores value.innerRecord rather than value itself, so reading m_Data
				// back can return a different object from the one assigned. Assigning null clears
				// it.
				if (value == null)
					m_DataRec = null;
				else
					m_DataRec = value.innerRecord;
			}
		}
		public bool m_bModal { get; set; }
		/// <summary>
		/// Read-only view of m_bModal.
		/// </summary>
		public bool m_Modal
		{
			get
			{
				return m_bModal;
			}
		}

		public bool m_Success { get; set; }
		public bool m_ReadOnly { get; set; }

		public IsaRecord m_Auftrag
		{
			get
			{
				return m_Data;
			}
		}
		public IsaRecord m_Objekt
		{
			get
			{
				return m_Data;
			}
		}
		public string m_BelNr
		{
			get
			{
				return m_Nr;
			}
			set
			{
				m_Nr = value;
			}
		}
		public string m_Stamp
		{
			get
			{
				return m_Nr;
			}
			set
			{
				m_Nr = value;
			}
		}
		public string m_ArtNr
		{
			get
			{
				return m_Nr;
			}
			set
			{
				m_Nr = value;
			}
		}
		public string m_BelArt
		{
			get
			{
				return m_BelegArt;
			}
			set
			{
				m_BelegArt = value;
			}
		}
		public bool m_UseMerkListe { get; set; }
		public bool m_CardMode { get; set; }
		public string m_KontoPers
		{
			get
			{
				return m_DebKonto;
			}
			set
			{
				m_DebKonto = value;
			}
		}
		public bool m_bSearchOnly { get; set; }

		public string m_Projekt
		{
			get
			{
				return m_PrjNr;
			}
			set
			{
				m_PrjNr = value;
			}
		}
		public IsaXmlItem m_XML { get; set; }
		public IsaXmlItem m_Root
		{
			get
			{
				return m_XML;
			}
			set
			{
				m_XML = value;
			}
		}
		public string m_FormName { get; set; }
		public string m_GridName { get; set; }
		public string m_TableName { get; set; }
		public string m_Params { get; set; }


		public IsaLongList m_List { get; set; }
		public int m_AnlagenRecno { get; set; }
		public int m_VertragId { get; set; }
		public Double m_Betrag { get; set; }

		/// <summary>
		/// Builds a new instance and copies the listed fields. m_XML and m_List are copied as
		/// references, so both instances share those objects.
		/// </summary>
		public CVbsDialogParameters Clone(Boolean withDataRec)
		{
			CVbsDialogParameters rtParams = new CVbsDialogParameters();
			if (withDataRec)
			{
				// Goes through the m_Data setter, so the copy stores the innerRecord of this
				// instance's record.
				rtParams.m_Data = m_Data;
			}
			rtParams.m_bModal = m_bModal;
			rtParams.m_Success = m_Success;
			rtParams.m_ReadOnly = m_ReadOnly;

			rtParams.m_Art = m_Art;
			rtParams.m_Lkz = m_Lkz;
			rtParams.m_Nr = m_Nr;
			rtParams.m_TypFilter = m_TypFilter;
			rtParams.m_BelegArt = m_BelegArt;
			rtParams.m_Type = m_Type;
			rtParams.m_TypeToInsert = m_TypeToInsert;
			rtParams.m_UseMerkListe = m_UseMerkListe;
			rtParams.m_CardMode = m_CardMode;
			rtParams.m_KdNr = m_KdNr;
			rtParams.m_PrjNr = m_PrjNr;
			rtParams.m_BestNr = m_BestNr;

			// m_DebKonto, m_KontoSach, m_Datum, m_bSearchOnly, m_VertragId and m_Betrag are not
			// copied and keep their defaults in the clone.
			rtParams.m_XML = m_XML;
			rtParams.m_FormName = m_FormName;
			rtParams.m_GridName = m_GridName;
			rtParams.m_TableName = m_TableName;
			rtParams.m_Params = m_Params;
			rtParams.m_List = m_List;
			rtParams.m_AnlagenRecno = m_AnlagenRecno;
			return rtParams;
		}
	}
}
