<?xml version="1.0" encoding="utf-8"?>
<!-- Classic format: turns an expense report (ExpenseSchemeEntity XML, with HomeCurrencyRelation and the
     Employee* values added by the plug-in) into an Excel 2003 XML spreadsheet: a header, one row per
     item with its amount in the report's currency, and the totals by payment type. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns="urn:schemas-microsoft-com:office:spreadsheet" xmlns:ss="urn:schemas-microsoft-com:office:spreadsheet">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/ExpenseSchemeEntity/ExpenseReport">
    <xsl:variable name="items" select="ExpenseItem[not(IsDeleted='true')]"/>
    <Workbook>
      <Worksheet ss:Name="Expense Report">
        <Table>
          <xsl:call-template name="pair"><xsl:with-param name="k" select="'Report'"/><xsl:with-param name="v" select="Name"/></xsl:call-template>
          <xsl:call-template name="pair"><xsl:with-param name="k" select="'Purpose'"/><xsl:with-param name="v" select="Description"/></xsl:call-template>
          <xsl:call-template name="pair"><xsl:with-param name="k" select="'Employee'"/><xsl:with-param name="v" select="concat(EmployeeName, ' ', EmployeeTitle)"/></xsl:call-template>
          <xsl:call-template name="pair"><xsl:with-param name="k" select="'Company'"/><xsl:with-param name="v" select="concat(CompanyName, ' ', DepartmentName)"/></xsl:call-template>
          <xsl:call-template name="pair"><xsl:with-param name="k" select="'Manager'"/><xsl:with-param name="v" select="ManagerName"/></xsl:call-template>
          <xsl:call-template name="pair"><xsl:with-param name="k" select="'Trip allowance'"/><xsl:with-param name="v" select="TripAllowance"/></xsl:call-template>
          <xsl:call-template name="pair"><xsl:with-param name="k" select="'Currency'"/><xsl:with-param name="v" select="ReportCurrency/Code"/></xsl:call-template>
          <Row>
            <xsl:call-template name="cells"><xsl:with-param name="list" select="'Date|Category|Subcategory|Description|Payment|Amount|Currency|Amount in report currency|'"/></xsl:call-template>
          </Row>
          <xsl:for-each select="$items">
            <Row>
              <Cell><Data ss:Type="String"><xsl:value-of select="Date"/></Data></Cell>
              <Cell><Data ss:Type="String"><xsl:value-of select="Cat"/></Data></Cell>
              <Cell><Data ss:Type="String"><xsl:value-of select="SubCat"/></Data></Cell>
              <Cell><Data ss:Type="String"><xsl:value-of select="Description"/></Data></Cell>
              <Cell><Data ss:Type="String"><xsl:value-of select="PaymentMethod"/></Data></Cell>
              <Cell><Data ss:Type="Number"><xsl:value-of select="Amount"/></Data></Cell>
              <Cell><Data ss:Type="String"><xsl:value-of select="ItemCurrency/Code"/></Data></Cell>
              <Cell><Data ss:Type="Number"><xsl:value-of select="round(Amount * ItemCurrency/HomeCurrencyRelation * 100) div 100"/></Data></Cell>
            </Row>
          </xsl:for-each>
          <xsl:call-template name="total"><xsl:with-param name="k" select="'Personal'"/><xsl:with-param name="items" select="$items[Type=1]"/></xsl:call-template>
          <xsl:call-template name="total"><xsl:with-param name="k" select="'Paid by employee'"/><xsl:with-param name="items" select="$items[Type=2]"/></xsl:call-template>
          <xsl:call-template name="total"><xsl:with-param name="k" select="'Paid by company'"/><xsl:with-param name="items" select="$items[Type=3]"/></xsl:call-template>
          <xsl:call-template name="total"><xsl:with-param name="k" select="'Total'"/><xsl:with-param name="items" select="$items"/></xsl:call-template>
        </Table>
      </Worksheet>
    </Workbook>
  </xsl:template>
  <xsl:template name="pair">
    <xsl:param name="k"/><xsl:param name="v"/>
    <Row><Cell><Data ss:Type="String"><xsl:value-of select="$k"/></Data></Cell><Cell><Data ss:Type="String"><xsl:value-of select="$v"/></Data></Cell></Row>
  </xsl:template>
  <xsl:template name="cells">
    <xsl:param name="list"/>
    <xsl:if test="$list">
      <Cell><Data ss:Type="String"><xsl:value-of select="substring-before($list, '|')"/></Data></Cell>
      <xsl:call-template name="cells"><xsl:with-param name="list" select="substring-after($list, '|')"/></xsl:call-template>
    </xsl:if>
  </xsl:template>
  <xsl:template name="total">
    <xsl:param name="k"/><xsl:param name="items"/>
    <xsl:variable name="sum"><xsl:call-template name="sum"><xsl:with-param name="items" select="$items"/></xsl:call-template></xsl:variable>
    <Row><Cell ss:Index="7"><Data ss:Type="String"><xsl:value-of select="$k"/></Data></Cell><Cell><Data ss:Type="Number"><xsl:value-of select="round($sum * 100) div 100"/></Data></Cell></Row>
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
