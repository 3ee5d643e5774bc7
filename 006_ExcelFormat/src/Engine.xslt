<?xml version="1.0" encoding="utf-8"?>
<!-- M-R expense report template 1: turns an expense report (ExpenseSchemeEntity XML, with
     HomeCurrencyRelation and the values from the program added by the plug-in) into an Excel 2003 XML
     spreadsheet: the trip's period and people, the items with their amounts in the report's currency,
     the totals by payment type, the cash advance and what is due to the employee. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns="urn:schemas-microsoft-com:office:spreadsheet" xmlns:ss="urn:schemas-microsoft-com:office:spreadsheet">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/ExpenseSchemeEntity/ExpenseReport">
    <xsl:variable name="items" select="ExpenseItem[not(IsDeleted='true')]"/>
    <xsl:variable name="employee"><xsl:call-template name="sum"><xsl:with-param name="items" select="$items[Type=2]"/></xsl:call-template></xsl:variable>
    <Workbook>
      <Worksheet ss:Name="{Name}">
        <Table>
          <Row>
            <Cell><Data ss:Type="String"><xsl:value-of select="Name"/></Data></Cell>
            <Cell><Data ss:Type="String"><xsl:value-of select="concat(FromDate, ' - ', ToDate)"/></Data></Cell>
            <Cell><Data ss:Type="String"><xsl:value-of select="TodaysDate"/></Data></Cell>
          </Row>
          <Row>
            <xsl:for-each select="EmployeeName|EmployeeTitle|CompanyName|DepartmentName|ManagerName">
              <Cell><Data ss:Type="String"><xsl:value-of select="."/></Data></Cell>
            </xsl:for-each>
          </Row>
          <Row>
            <Cell><Data ss:Type="String">Date</Data></Cell><Cell><Data ss:Type="String">Expense</Data></Cell>
            <Cell><Data ss:Type="String">Description</Data></Cell><Cell><Data ss:Type="String">Amount</Data></Cell>
            <Cell><Data ss:Type="String"><xsl:value-of select="ReportCurrency/Code"/></Data></Cell>
          </Row>
          <xsl:for-each select="$items">
            <xsl:sort select="Date"/>
            <Row>
              <Cell><Data ss:Type="String"><xsl:value-of select="Date"/></Data></Cell>
              <Cell><Data ss:Type="String"><xsl:value-of select="concat(Cat, ' / ', SubCat)"/></Data></Cell>
              <Cell><Data ss:Type="String"><xsl:value-of select="Description"/></Data></Cell>
              <Cell><Data ss:Type="String"><xsl:value-of select="concat(Amount, ' ', ItemCurrency/Code)"/></Data></Cell>
              <Cell><Data ss:Type="Number"><xsl:value-of select="round(Amount * ItemCurrency/HomeCurrencyRelation * 100) div 100"/></Data></Cell>
            </Row>
          </xsl:for-each>
          <xsl:call-template name="total"><xsl:with-param name="k" select="'Personal'"/><xsl:with-param name="items" select="$items[Type=1]"/></xsl:call-template>
          <xsl:call-template name="line"><xsl:with-param name="k" select="'Paid by employee'"/><xsl:with-param name="v" select="$employee"/></xsl:call-template>
          <xsl:call-template name="total"><xsl:with-param name="k" select="'Paid by company'"/><xsl:with-param name="items" select="$items[Type=3]"/></xsl:call-template>
          <xsl:call-template name="line"><xsl:with-param name="k" select="'Cash advance'"/><xsl:with-param name="v" select="AdvancedCashInHomeCurrency"/></xsl:call-template>
          <xsl:call-template name="line"><xsl:with-param name="k" select="'Due to employee'"/><xsl:with-param name="v" select="$employee - AdvancedCashInHomeCurrency"/></xsl:call-template>
        </Table>
      </Worksheet>
    </Workbook>
  </xsl:template>
  <xsl:template name="total">
    <xsl:param name="k"/><xsl:param name="items"/>
    <xsl:variable name="sum"><xsl:call-template name="sum"><xsl:with-param name="items" select="$items"/></xsl:call-template></xsl:variable>
    <xsl:call-template name="line"><xsl:with-param name="k" select="$k"/><xsl:with-param name="v" select="$sum"/></xsl:call-template>
  </xsl:template>
  <xsl:template name="line">
    <xsl:param name="k"/><xsl:param name="v"/>
    <Row><Cell ss:Index="4"><Data ss:Type="String"><xsl:value-of select="$k"/></Data></Cell><Cell><Data ss:Type="Number"><xsl:value-of select="round($v * 100) div 100"/></Data></Cell></Row>
  </xsl:template>
  <!-- The sum of the items' amounts in the report's currency. -->
  <xsl:template name="sum">
    <xsl:param name="items"/><xsl:param name="acc" select="0"/>
    <xsl:choose>
      <xsl:when test="$items">
        <xsl:call-template name="sum">
          <xsl:with-param name="items" select="$items[position() &gt; 1]"/>
          <xsl:with-param name="acc" select="$acc + $items[1]/Amount * $items[1]/ItemCurrency/HomeCurrencyRelation"/>
        </xsl:call-template>
      </xsl:when>
      <xsl:otherwise><xsl:value-of select="$acc"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>
</xsl:stylesheet>
