<?xml version="1.0" encoding="UTF-8"?>
<!--
  XRechnung (UBL 2.1 invoice) from the intermediate GAEB DA XML invoice file: GaebExportXml writes
  data phase 890 as a flat DP 89 with the telvovia extensions (Xrechnung_Export, document type of
  kind 1). XSLT 1.0.
  Parties: InvoiceCreator (seller), InvoiceRecipient (buyer); lines: the items of the flat item
  list; VAT breakdown: the VATPart entries of the BoQ totals; totals: the InvoiceShare entries.
-->
<xsl:stylesheet version="1.0"
	xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
	xmlns:g="http://www.gaeb.de/GAEB_DA_XML/DA89/3.3"
	xmlns:t="telvovia"
	xmlns="urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"
	xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
	xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"
	exclude-result-prefixes="g t">

	<xsl:output method="xml" encoding="UTF-8" indent="yes"/>

	<xsl:variable name="inv" select="/g:GAEB/g:Invoice"/>
	<xsl:variable name="hdr" select="$inv/g:InvoiceHeader"/>
	<!-- dates are YYYY-MM-DD; an empty date of the document has no year -->
	<!-- a document without currency is in euro (as the GAEB import reads an empty currency) -->
	<xsl:variable name="cur">
		<xsl:choose>
			<xsl:when test="normalize-space(/g:GAEB/g:PrjInfo/g:Cur) != ''"><xsl:value-of select="normalize-space(/g:GAEB/g:PrjInfo/g:Cur)"/></xsl:when>
			<xsl:otherwise>EUR</xsl:otherwise>
		</xsl:choose>
	</xsl:variable>
	<xsl:variable name="vat" select="$inv/g:BoQ/g:BoQInfo/g:Totals/g:VATPart"/>
	<xsl:variable name="net" select="$inv/g:InvoiceShare[t:SubType = 'LineTotalAmount']/g:Total"/>
	<xsl:variable name="tax" select="$inv/g:InvoiceShare[t:SubType = 'TaxTotalAmount']/g:Total"/>
	<xsl:variable name="gross" select="$inv/g:InvoiceShare[t:SubType = 'GrandTotalAmount']/g:Total"/>
	<xsl:variable name="prepaid" select="sum($inv/g:InvoiceShare[t:SubType = 'TotalPrepaidAmount']/g:Total)"/>

	<xsl:template match="/">
		<Invoice>
			<cbc:CustomizationID>urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0</cbc:CustomizationID>
			<cbc:ProfileID>urn:fdc:peppol.eu:2017:poacc:billing:01:1.0</cbc:ProfileID>
			<cbc:ID><xsl:value-of select="$hdr/g:InvoiceNo"/></cbc:ID>
			<cbc:IssueDate><xsl:value-of select="$hdr/g:InvoiceDate"/></cbc:IssueDate>
			<xsl:if test="number(substring($hdr/t:DueDate, 1, 4)) &gt; 0">
				<cbc:DueDate><xsl:value-of select="$hdr/t:DueDate"/></cbc:DueDate>
			</xsl:if>
			<cbc:InvoiceTypeCode>
				<xsl:choose>
					<xsl:when test="$hdr/t:TypeCode != ''"><xsl:value-of select="$hdr/t:TypeCode"/></xsl:when>
					<xsl:otherwise>380</xsl:otherwise>
				</xsl:choose>
			</cbc:InvoiceTypeCode>
			<xsl:for-each select="$inv/g:AddText/g:DetailAddText">
				<cbc:Note><xsl:call-template name="lines"/></cbc:Note>
			</xsl:for-each>
			<xsl:for-each select="$inv/g:InvoiceCreator/t:Pflichtangaben">
				<cbc:Note><xsl:value-of select="."/></cbc:Note>
			</xsl:for-each>
			<cbc:DocumentCurrencyCode><xsl:value-of select="$cur"/></cbc:DocumentCurrencyCode>
			<cbc:BuyerReference>
				<xsl:choose>
					<xsl:when test="$inv/g:InvoiceRecipient/t:LeitwegID != ''"><xsl:value-of select="$inv/g:InvoiceRecipient/t:LeitwegID"/></xsl:when>
					<xsl:otherwise><xsl:value-of select="$inv/g:OWN/g:AcctRecNo"/></xsl:otherwise>
				</xsl:choose>
			</cbc:BuyerReference>
			<xsl:if test="number(substring($hdr/g:ServiceProvisionStartDate, 1, 4)) &gt; 0 and number(substring($hdr/g:ServiceProvisionEndDate, 1, 4)) &gt; 0">
				<cac:InvoicePeriod>
					<cbc:StartDate><xsl:value-of select="$hdr/g:ServiceProvisionStartDate"/></cbc:StartDate>
					<cbc:EndDate><xsl:value-of select="$hdr/g:ServiceProvisionEndDate"/></cbc:EndDate>
				</cac:InvoicePeriod>
			</xsl:if>
			<xsl:if test="$hdr/t:OrderNo != ''">
				<cac:OrderReference><cbc:ID><xsl:value-of select="$hdr/t:OrderNo"/></cbc:ID></cac:OrderReference>
			</xsl:if>
			<xsl:if test="$hdr/t:ContractNo != ''">
				<cac:ContractDocumentReference><cbc:ID><xsl:value-of select="$hdr/t:ContractNo"/></cbc:ID></cac:ContractDocumentReference>
			</xsl:if>
			<xsl:if test="$hdr/t:ProjectID != ''">
				<cac:ProjectReference><cbc:ID><xsl:value-of select="$hdr/t:ProjectID"/></cbc:ID></cac:ProjectReference>
			</xsl:if>
			<cac:AccountingSupplierParty>
				<xsl:call-template name="party">
					<xsl:with-param name="adr" select="$inv/g:InvoiceCreator/g:Address"/>
					<xsl:with-param name="taxno" select="$inv/g:InvoiceCreator/g:TaxNo"/>
				</xsl:call-template>
			</cac:AccountingSupplierParty>
			<cac:AccountingCustomerParty>
				<xsl:call-template name="party">
					<xsl:with-param name="adr" select="$inv/g:InvoiceRecipient/g:Address"/>
				</xsl:call-template>
			</cac:AccountingCustomerParty>
			<xsl:for-each select="$inv/g:InvoiceCreator/g:Address/g:Bank[g:IBAN != '']">
				<cac:PaymentMeans>
					<cbc:PaymentMeansCode>58</cbc:PaymentMeansCode>
					<cac:PayeeFinancialAccount>
						<cbc:ID><xsl:value-of select="g:IBAN"/></cbc:ID>
						<xsl:if test="t:AccHolder != ''"><cbc:Name><xsl:value-of select="t:AccHolder"/></cbc:Name></xsl:if>
						<xsl:if test="g:BIC != ''">
							<cac:FinancialInstitutionBranch><cbc:ID><xsl:value-of select="g:BIC"/></cbc:ID></cac:FinancialInstitutionBranch>
						</xsl:if>
					</cac:PayeeFinancialAccount>
				</cac:PaymentMeans>
			</xsl:for-each>
			<xsl:if test="$hdr/t:DueDays != '' and $hdr/t:DueDays != '0'">
				<cac:PaymentTerms>
					<cbc:Note>Zahlbar innerhalb von <xsl:value-of select="$hdr/t:DueDays"/> Tagen</cbc:Note>
				</cac:PaymentTerms>
			</xsl:if>
			<cac:TaxTotal>
				<cbc:TaxAmount currencyID="{$cur}"><xsl:value-of select="$tax"/></cbc:TaxAmount>
				<xsl:for-each select="$vat">
					<cac:TaxSubtotal>
						<cbc:TaxableAmount currencyID="{$cur}"><xsl:value-of select="g:TotalNetPart"/></cbc:TaxableAmount>
						<cbc:TaxAmount currencyID="{$cur}"><xsl:value-of select="g:VATAmount"/></cbc:TaxAmount>
						<xsl:call-template name="category">
							<xsl:with-param name="name" select="'cac:TaxCategory'"/>
							<xsl:with-param name="code" select="t:CategoryCode"/>
							<xsl:with-param name="percent" select="@VATPcnt"/>
						</xsl:call-template>
					</cac:TaxSubtotal>
				</xsl:for-each>
			</cac:TaxTotal>
			<cac:LegalMonetaryTotal>
				<cbc:LineExtensionAmount currencyID="{$cur}"><xsl:value-of select="$net"/></cbc:LineExtensionAmount>
				<cbc:TaxExclusiveAmount currencyID="{$cur}"><xsl:value-of select="$net"/></cbc:TaxExclusiveAmount>
				<cbc:TaxInclusiveAmount currencyID="{$cur}"><xsl:value-of select="$gross"/></cbc:TaxInclusiveAmount>
				<xsl:if test="$prepaid != 0">
					<cbc:PrepaidAmount currencyID="{$cur}"><xsl:value-of select="format-number($prepaid, '0.00')"/></cbc:PrepaidAmount>
				</xsl:if>
				<cbc:PayableAmount currencyID="{$cur}"><xsl:value-of select="format-number($gross - $prepaid, '0.00')"/></cbc:PayableAmount>
			</cac:LegalMonetaryTotal>
			<xsl:apply-templates select="$inv/g:BoQ/g:BoQBody//g:Item"/>
		</Invoice>
	</xsl:template>

	<!-- One invoice line per item; a negative unit price (discount) becomes a negative quantity,
	     as UBL prices are never negative. -->
	<xsl:template match="g:Item">
		<xsl:variable name="sign">
			<xsl:choose>
				<xsl:when test="g:UP &lt; 0">-1</xsl:when>
				<xsl:otherwise>1</xsl:otherwise>
			</xsl:choose>
		</xsl:variable>
		<cac:InvoiceLine>
			<cbc:ID><xsl:value-of select="@RNoPart"/></cbc:ID>
			<cbc:InvoicedQuantity>
				<xsl:attribute name="unitCode"><xsl:call-template name="unit"/></xsl:attribute>
				<xsl:value-of select="g:BillQty * $sign"/>
			</cbc:InvoicedQuantity>
			<cbc:LineExtensionAmount currencyID="{$cur}"><xsl:value-of select="g:IT"/></cbc:LineExtensionAmount>
			<cac:Item>
				<xsl:for-each select="g:Description/g:CompleteText/g:DetailTxt/g:Text">
					<cbc:Description><xsl:call-template name="lines"/></cbc:Description>
				</xsl:for-each>
				<cbc:Name><xsl:value-of select="g:Description/g:CompleteText/g:OutlineText/g:OutlTxt/g:TextOutlTxt/g:span"/></cbc:Name>
				<xsl:if test="t:ArtNr != ''">
					<cac:SellersItemIdentification><cbc:ID><xsl:value-of select="t:ArtNr"/></cbc:ID></cac:SellersItemIdentification>
				</xsl:if>
				<xsl:call-template name="category">
					<xsl:with-param name="name" select="'cac:ClassifiedTaxCategory'"/>
					<xsl:with-param name="code" select="t:CategoryCode"/>
					<xsl:with-param name="percent" select="t:RateApplicablePercent"/>
				</xsl:call-template>
			</cac:Item>
			<cac:Price>
				<cbc:PriceAmount currencyID="{$cur}"><xsl:value-of select="format-number(g:UP * $sign, '0.00')"/></cbc:PriceAmount>
			</cac:Price>
		</cac:InvoiceLine>
	</xsl:template>

	<!-- Seller or buyer: electronic address (URI from the address, else its e-mail), name, postal
	     address, VAT ID (or the seller's tax number), legal name and contact. -->
	<xsl:template name="party">
		<xsl:param name="adr"/>
		<xsl:param name="taxno"/>
		<cac:Party>
			<xsl:choose>
				<xsl:when test="$adr/t:uriValue != ''">
					<cbc:EndpointID schemeID="{$adr/t:uriScheme}"><xsl:value-of select="$adr/t:uriValue"/></cbc:EndpointID>
				</xsl:when>
				<xsl:when test="$adr/g:Email != ''">
					<cbc:EndpointID schemeID="EM"><xsl:value-of select="$adr/g:Email"/></cbc:EndpointID>
				</xsl:when>
			</xsl:choose>
			<cac:PartyName><cbc:Name><xsl:value-of select="normalize-space(concat($adr/g:Name1, ' ', $adr/g:Name2))"/></cbc:Name></cac:PartyName>
			<cac:PostalAddress>
				<cbc:StreetName><xsl:value-of select="$adr/g:Street"/></cbc:StreetName>
				<cbc:CityName><xsl:value-of select="$adr/g:City"/></cbc:CityName>
				<cbc:PostalZone><xsl:value-of select="$adr/g:PCode"/></cbc:PostalZone>
				<cac:Country>
					<cbc:IdentificationCode>
						<xsl:choose>
							<xsl:when test="$adr/t:CountryID != ''"><xsl:value-of select="$adr/t:CountryID"/></xsl:when>
							<xsl:otherwise>DE</xsl:otherwise>
						</xsl:choose>
					</cbc:IdentificationCode>
				</cac:Country>
			</cac:PostalAddress>
			<xsl:if test="$adr/g:VATID != ''">
				<cac:PartyTaxScheme>
					<cbc:CompanyID><xsl:value-of select="$adr/g:VATID"/></cbc:CompanyID>
					<cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme>
				</cac:PartyTaxScheme>
			</xsl:if>
			<xsl:if test="$taxno != ''">
				<cac:PartyTaxScheme>
					<cbc:CompanyID><xsl:value-of select="$taxno"/></cbc:CompanyID>
					<cac:TaxScheme><cbc:ID>FC</cbc:ID></cac:TaxScheme>
				</cac:PartyTaxScheme>
			</xsl:if>
			<cac:PartyLegalEntity>
				<cbc:RegistrationName><xsl:value-of select="normalize-space(concat($adr/g:Name1, ' ', $adr/g:Name2))"/></cbc:RegistrationName>
			</cac:PartyLegalEntity>
			<xsl:if test="$adr/g:Contact != '' or $adr/g:Phone != '' or $adr/g:Email != ''">
				<cac:Contact>
					<xsl:if test="$adr/g:Contact != ''"><cbc:Name><xsl:value-of select="$adr/g:Contact"/></cbc:Name></xsl:if>
					<xsl:if test="$adr/g:Phone != ''"><cbc:Telephone><xsl:value-of select="$adr/g:Phone"/></cbc:Telephone></xsl:if>
					<xsl:if test="$adr/g:Email != ''"><cbc:ElectronicMail><xsl:value-of select="$adr/g:Email"/></cbc:ElectronicMail></xsl:if>
				</cac:Contact>
			</xsl:if>
		</cac:Party>
	</xsl:template>

	<!-- VAT category: the code of the VAT key when the document names one, else S (standard
	     rate) or Z (zero rate); an item without a rate takes the document's first rate. -->
	<xsl:template name="category">
		<xsl:param name="name"/>
		<xsl:param name="code"/>
		<xsl:param name="percent"/>
		<xsl:variable name="pcnt">
			<xsl:choose>
				<xsl:when test="$percent != ''"><xsl:value-of select="$percent"/></xsl:when>
				<xsl:otherwise><xsl:value-of select="$vat[1]/@VATPcnt"/></xsl:otherwise>
			</xsl:choose>
		</xsl:variable>
		<xsl:element name="{$name}">
			<cbc:ID>
				<xsl:choose>
					<xsl:when test="$code != ''"><xsl:value-of select="$code"/></xsl:when>
					<xsl:when test="$pcnt &gt; 0">S</xsl:when>
					<xsl:otherwise>Z</xsl:otherwise>
				</xsl:choose>
			</cbc:ID>
			<cbc:Percent><xsl:value-of select="$pcnt"/></cbc:Percent>
			<cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme>
		</xsl:element>
	</xsl:template>

	<!-- Unit of the item (GAEB unit) as a UN/ECE Recommendation 20 code; C62 ("one") otherwise. -->
	<xsl:template name="unit">
		<xsl:variable name="qu" select="translate(g:QU, 'ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÜ', 'abcdefghijklmnopqrstuvwxyzäöü')"/>
		<xsl:choose>
			<xsl:when test="$qu = 'st' or $qu = 'stk' or $qu = 'stck'">H87</xsl:when>
			<xsl:when test="$qu = 'm'">MTR</xsl:when>
			<xsl:when test="$qu = 'm2' or $qu = 'm²' or $qu = 'qm'">MTK</xsl:when>
			<xsl:when test="$qu = 'm3' or $qu = 'm³' or $qu = 'cbm'">MTQ</xsl:when>
			<xsl:when test="$qu = 'h' or $qu = 'std'">HUR</xsl:when>
			<xsl:when test="$qu = 'kg'">KGM</xsl:when>
			<xsl:when test="$qu = 't'">TNE</xsl:when>
			<xsl:when test="$qu = 'l'">LTR</xsl:when>
			<xsl:when test="$qu = 'psch'">LS</xsl:when>
			<xsl:otherwise>C62</xsl:otherwise>
		</xsl:choose>
	</xsl:template>

	<!-- The span lines of a GAEB text, one line each. -->
	<xsl:template name="lines">
		<xsl:for-each select="g:span">
			<xsl:if test="position() &gt; 1"><xsl:text>&#10;</xsl:text></xsl:if>
			<xsl:value-of select="."/>
		</xsl:for-each>
	</xsl:template>

</xsl:stylesheet>
