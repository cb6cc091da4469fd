// Stand-in for saXmlHtmlParser.Ubl and saXmlHtml.Interfaces.Ubl of the outside library
// saXmlHtmlParser: reads an incoming e-invoice (XRechnung / ZUGFeRD / Factur-X), either a UBL
// Invoice or a UN/CEFACT CrossIndustryInvoice, with System.Xml into the properties, seller, lines
// and document-level charges that 001's goods receipt (LagerEin) books.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using saXmlHtml.Interfaces.Ubl;

namespace saXmlHtml.Interfaces.Ubl
{
	public interface IXmlInvoiceProperties
	{
		/// <summary>
		/// Invoice number.
		/// </summary>
		string DocNumber { get; }

		/// <summary>
		/// Issue date as YYYY-MM-DD ("" when missing).
		/// </summary>
		string bsDocDate { get; }

		/// <summary>
		/// Days from the issue date to the due date (0 without a due date).
		/// </summary>
		int DueDays { get; }

		/// <summary>
		/// Cash discount (Skonto): days and percent, from "#SKONTO#TAGE=14#PROZENT=2.00#" in the
		/// payment terms or from the CII discount terms.
		/// </summary>
		int PmntDiscDays { get; }

		double PmntDiscPercent { get; }

		double PayableAmount { get; }

		double PrepaidAmount { get; }
	}

	public interface IXmlInvoiceAddress
	{
		/// <summary>
		/// VAT identification number of the party.
		/// </summary>
		string VatId { get; }
	}

	public interface IXmlInvoiceItem
	{
		string ProductNo { get; }

		string Description { get; }

		double Quantity { get; }

		/// <summary>
		/// UN/ECE unit code of the quantity (e.g. "C62", "MTR").
		/// </summary>
		string UnitCode { get; }

		/// <summary>
		/// Net price for UnitPricePerQuantity units.
		/// </summary>
		double UnitPrice { get; }

		double UnitPricePerQuantity { get; }

		double NetAmount { get; }

		/// <summary>
		/// VAT category and rate, e.g. "S19", "S7", "AE0".
		/// </summary>
		string VatCode { get; }
	}

	public interface IXmlInvoiceCharge
	{
		string Description { get; }

		/// <summary>
		/// Net amount; an allowance counts negative.
		/// </summary>
		double NetAmount { get; }

		string VatCode { get; }
	}
}

namespace saXmlHtmlParser.Ubl
{
	public class InvoiceDocument
	{
		private class CProperties : IXmlInvoiceProperties
		{
			public string DocNumber { get; set; } = "";
			public string bsDocDate { get; set; } = "";
			public int DueDays { get; set; }
			public int PmntDiscDays { get; set; }
			public double PmntDiscPercent { get; set; }
			public double PayableAmount { get; set; }
			public double PrepaidAmount { get; set; }
		}

		private class CAddress : IXmlInvoiceAddress
		{
			public string VatId { get; set; } = "";
		}

		private class CItem : IXmlInvoiceItem
		{
			public string ProductNo { get; set; }
			public string Description { get; set; }
			public double Quantity { get; set; }
			public string UnitCode { get; set; }
			public double UnitPrice { get; set; }
			public double UnitPricePerQuantity { get; set; }
			public double NetAmount { get; set; }
			public string VatCode { get; set; }
		}

		private class CCharge : IXmlInvoiceCharge
		{
			public string Description { get; set; }
			public double NetAmount { get; set; }
			public string VatCode { get; set; }
		}

		private CProperties m_Properties = new CProperties();
		private CAddress m_Seller = new CAddress();
		private readonly List<IXmlInvoiceItem> m_Items = new List<IXmlInvoiceItem>();
		private readonly List<IXmlInvoiceCharge> m_Charges = new List<IXmlInvoiceCharge>();

		public IXmlInvoiceProperties Properties
		{
			get { return m_Properties; }
		}

		public IXmlInvoiceAddress Seller
		{
			get { return m_Seller; }
		}

		public int GetItemCount()
		{
			return m_Items.Count;
		}

		public IXmlInvoiceItem GetItem(int nIndex)
		{
			return m_Items[nIndex];
		}

		public int GetChargeCount()
		{
			return m_Charges.Count;
		}

		public IXmlInvoiceCharge GetCharge(int nIndex)
		{
			return m_Charges[nIndex];
		}

		/// <summary>
		/// Reads the invoice file; false when it can't be read or is neither a UBL Invoice nor a
		/// CrossIndustryInvoice.
		/// </summary>
		public bool Import(string bsFileName)
		{
			XmlDocument oDoc = new XmlDocument();
			try
			{
				oDoc.Load(bsFileName);
			}
			catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException
				|| ex is XmlException || ex is ArgumentException || ex is NotSupportedException)
			{
				return false;
			}
			m_Properties = new CProperties();
			m_Seller = new CAddress();
			m_Items.Clear();
			m_Charges.Clear();
			XmlElement oRoot = oDoc.DocumentElement;
			switch (oRoot.LocalName)
			{
				case "Invoice":
					ReadUbl(oRoot);
					return true;
				case "CrossIndustryInvoice":
					ReadCii(oRoot);
					return true;
				default:
					return false;
			}
		}

		private void ReadUbl(XmlElement oRoot)
		{
			m_Properties.DocNumber = Text(oRoot, "ID");
			m_Properties.bsDocDate = Text(oRoot, "IssueDate");
			string bsDue = Text(oRoot, "DueDate");
			if (bsDue == "")
			{
				bsDue = Text(oRoot, "PaymentMeans/PaymentDueDate");
			}
			m_Properties.DueDays = DaysBetween(m_Properties.bsDocDate, bsDue);
			ReadSkonto(Text(oRoot, "PaymentTerms/Note"));
			m_Properties.PayableAmount = Number(oRoot, "LegalMonetaryTotal/PayableAmount");
			m_Properties.PrepaidAmount = Number(oRoot, "LegalMonetaryTotal/PrepaidAmount");

			XmlElement oParty = Child(oRoot, "AccountingSupplierParty/Party");
			foreach (XmlElement oScheme in Children(oParty, "PartyTaxScheme"))
			{
				if (Text(oScheme, "TaxScheme/ID") == "VAT")
				{
					m_Seller.VatId = Text(oScheme, "CompanyID");
				}
			}

			foreach (XmlElement oLine in Children(oRoot, "InvoiceLine"))
			{
				double dBase = Number(oLine, "Price/BaseQuantity");
				XmlElement oQuantity = Child(oLine, "InvoicedQuantity");
				m_Items.Add(new CItem
				{
					ProductNo = Text(oLine, "Item/SellersItemIdentification/ID"),
					Description = Text(oLine, "Item/Name"),
					Quantity = Number(oLine, "InvoicedQuantity"),
					UnitCode = oQuantity == null ? "" : oQuantity.GetAttribute("unitCode"),
					UnitPrice = Number(oLine, "Price/PriceAmount"),
					UnitPricePerQuantity = dBase == 0 ? 1 : dBase,
					NetAmount = Number(oLine, "LineExtensionAmount"),
					VatCode = VatCode(Text(oLine, "Item/ClassifiedTaxCategory/ID"), Text(oLine, "Item/ClassifiedTaxCategory/Percent")),
				});
			}

			foreach (XmlElement oCharge in Children(oRoot, "AllowanceCharge"))
			{
				double dAmount = Number(oCharge, "Amount");
				string bsReason = Text(oCharge, "AllowanceChargeReason");
				m_Charges.Add(new CCharge
				{
					Description = bsReason != "" ? bsReason : Text(oCharge, "AllowanceChargeReasonCode"),
					NetAmount = Text(oCharge, "ChargeIndicator") == "true" ? dAmount : -dAmount,
					VatCode = VatCode(Text(oCharge, "TaxCategory/ID"), Text(oCharge, "TaxCategory/Percent")),
				});
			}
		}

		private void ReadCii(XmlElement oRoot)
		{
			m_Properties.DocNumber = Text(oRoot, "ExchangedDocument/ID");
			m_Properties.bsDocDate = CiiDate(Text(oRoot, "ExchangedDocument/IssueDateTime/DateTimeString"));
			XmlElement oTransaction = Child(oRoot, "SupplyChainTradeTransaction");
			XmlElement oSettlement = Child(oTransaction, "ApplicableHeaderTradeSettlement");
			XmlElement oTerms = Child(oSettlement, "SpecifiedTradePaymentTerms");
			m_Properties.DueDays = DaysBetween(m_Properties.bsDocDate, CiiDate(Text(oTerms, "DueDateDateTime/DateTimeString")));
			ReadSkonto(Text(oTerms, "Description"));
			XmlElement oDiscount = Child(oTerms, "ApplicableTradePaymentDiscountTerms");
			if (oDiscount != null)
			{
				m_Properties.PmntDiscDays = (int)Number(oDiscount, "BasisPeriodMeasure");
				m_Properties.PmntDiscPercent = Number(oDiscount, "CalculationPercent");
			}
			m_Properties.PayableAmount = Number(oSettlement, "SpecifiedTradeSettlementHeaderMonetarySummation/DuePayableAmount");
			m_Properties.PrepaidAmount = Number(oSettlement, "SpecifiedTradeSettlementHeaderMonetarySummation/TotalPrepaidAmount");

			foreach (XmlElement oReg in Children(Child(oTransaction, "ApplicableHeaderTradeAgreement/SellerTradeParty"), "SpecifiedTaxRegistration"))
			{
				XmlElement oId = Child(oReg, "ID");
				if (oId != null && oId.GetAttribute("schemeID") == "VA")
				{
					m_Seller.VatId = oId.InnerText.Trim();
				}
			}

			foreach (XmlElement oLine in Children(oTransaction, "IncludedSupplyChainTradeLineItem"))
			{
				double dBase = Number(oLine, "SpecifiedLineTradeAgreement/NetPriceProductTradePrice/BasisQuantity");
				XmlElement oQuantity = Child(oLine, "SpecifiedLineTradeDelivery/BilledQuantity");
				m_Items.Add(new CItem
				{
					ProductNo = Text(oLine, "SpecifiedTradeProduct/SellerAssignedID"),
					Description = Text(oLine, "SpecifiedTradeProduct/Name"),
					Quantity = Number(oLine, "SpecifiedLineTradeDelivery/BilledQuantity"),
					UnitCode = oQuantity == null ? "" : oQuantity.GetAttribute("unitCode"),
					UnitPrice = Number(oLine, "SpecifiedLineTradeAgreement/NetPriceProductTradePrice/ChargeAmount"),
					UnitPricePerQuantity = dBase == 0 ? 1 : dBase,
					NetAmount = Number(oLine, "SpecifiedLineTradeSettlement/SpecifiedTradeSettlementLineMonetarySummation/LineTotalAmount"),
					VatCode = VatCode(Text(oLine, "SpecifiedLineTradeSettlement/ApplicableTradeTax/CategoryCode"),
						Text(oLine, "SpecifiedLineTradeSettlement/ApplicableTradeTax/RateApplicablePercent")),
				});
			}

			foreach (XmlElement oCharge in Children(oSettlement, "SpecifiedTradeAllowanceCharge"))
			{
				double dAmount = Number(oCharge, "ActualAmount");
				string bsReason = Text(oCharge, "Reason");
				m_Charges.Add(new CCharge
				{
					Description = bsReason != "" ? bsReason : Text(oCharge, "ReasonCode"),
					NetAmount = Text(oCharge, "ChargeIndicator/Indicator") == "true" ? dAmount : -dAmount,
					VatCode = VatCode(Text(oCharge, "CategoryTradeTax/CategoryCode"), Text(oCharge, "CategoryTradeTax/RateApplicablePercent")),
				});
			}
		}

		/// <summary>
		/// German XRechnung convention for cash discount: "#SKONTO#TAGE=14#PROZENT=2.00#".
		/// </summary>
		private void ReadSkonto(string bsTerms)
		{
			int nStart = bsTerms.IndexOf("#SKONTO#", StringComparison.Ordinal);
			if (nStart < 0)
			{
				return;
			}
			foreach (string bsPart in bsTerms.Substring(nStart + "#SKONTO#".Length).Split('#'))
			{
				if (bsPart.StartsWith("TAGE=", StringComparison.Ordinal))
				{
					m_Properties.PmntDiscDays = (int)ToNumber(bsPart.Substring("TAGE=".Length));
				}
				else if (bsPart.StartsWith("PROZENT=", StringComparison.Ordinal))
				{
					m_Properties.PmntDiscPercent = ToNumber(bsPart.Substring("PROZENT=".Length));
				}
				else if (bsPart.Trim() == "" || !bsPart.Contains("="))
				{
					// The first block ends with the line, later blocks are further discount levels
					break;
				}
			}
		}

		/// <summary>
		/// First child element along a path of local names (namespaces do not matter).
		/// </summary>
		private static XmlElement Child(XmlElement oElement, string bsPath)
		{
			foreach (string bsName in bsPath.Split('/'))
			{
				XmlElement oFound = null;
				foreach (XmlElement oChild in Children(oElement, bsName))
				{
					oFound = oChild;
					break;
				}
				oElement = oFound;
			}
			return oElement;
		}

		private static IEnumerable<XmlElement> Children(XmlElement oElement, string bsName)
		{
			if (oElement == null)
			{
				yield break;
			}
			foreach (XmlNode oChild in oElement.ChildNodes)
			{
				if (oChild is XmlElement && oChild.LocalName == bsName)
				{
					yield return (XmlElement)oChild;
				}
			}
		}

		private static string Text(XmlElement oElement, string bsPath)
		{
			XmlElement oFound = Child(oElement, bsPath);
			return oFound == null ? "" : oFound.InnerText.Trim();
		}

		private static double Number(XmlElement oElement, string bsPath)
		{
			return ToNumber(Text(oElement, bsPath));
		}

		private static double ToNumber(string bsText)
		{
			double dValue;
			return double.TryParse(bsText.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) ? dValue : 0;
		}

		/// <summary>
		/// Category code and rate without trailing zeros: "S" and "19.00" give "S19".
		/// </summary>
		private static string VatCode(string bsCategory, string bsPercent)
		{
			return bsCategory + ToNumber(bsPercent).ToString("0.##", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// CII date (format 102, YYYYMMDD) as YYYY-MM-DD.
		/// </summary>
		private static string CiiDate(string bsDate)
		{
			return bsDate.Length == 8 ? bsDate.Substring(0, 4) + "-" + bsDate.Substring(4, 2) + "-" + bsDate.Substring(6, 2) : bsDate;
		}

		private static int DaysBetween(string bsFrom, string bsTo)
		{
			DateTime dtFrom, dtTo;
			if (!DateTime.TryParseExact(bsFrom, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtFrom)
				|| !DateTime.TryParseExact(bsTo, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtTo))
			{
				return 0;
			}
			return (int)(dtTo - dtFrom).TotalDays;
		}
	}
}
