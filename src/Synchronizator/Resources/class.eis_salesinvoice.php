<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_salesinvoice` (
	`eis_salesinvoiceid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_companyid` int(11) NOT NULL,
	`eis_customerid` int(11) NOT NULL,
	`cus_company` varchar(255) NOT NULL,
	`vouchernr` varchar(255) NOT NULL,
	`datecreated` DATE NOT NULL,
	`datedue` DATE NOT NULL,
	`totalamountvatmst` DECIMAL(10,2) NOT NULL,
	`status` int(11) NOT NULL, PRIMARY KEY  (`eis_salesinvoiceid`)) ENGINE=MyISAM;
*/

class eis_salesinvoice extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_salesinvoiceId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_companyid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_customerid" => array('db_attributes' => array("NUMERIC", "INT")),
		"cus_company" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"vouchernr" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"datecreated" => array('db_attributes' => array("NUMERIC", "DATE")),
		"datedue" => array('db_attributes' => array("NUMERIC", "DATE")),
		"totalamountvatmst" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"status" => array('db_attributes' => array("NUMERIC", "INT")),
		);
	public $pog_query;
}
?>
