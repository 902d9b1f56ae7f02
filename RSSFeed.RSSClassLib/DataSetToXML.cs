/*
 * Writes a DataSet holding the RSS tables rss, channel, image, textInput, cloud and item to an
 * indented XML file, in that fixed order. Each row becomes an element named after its table, and
 * each visible, non-empty column becomes a child element, or an attribute for cloud. Image,
 * textInput, cloud and item elements are written while the channel element is still open, so they
 * nest inside it.
 */
using System;
using System.Xml;
using System.Data;

namespace RSSFeed.RSSClassLib
{
	/// <summary>
	/// This will convert the DataSet to XML and than will write it to fileName
	/// </summary>
	public class DataSetToXML
	{
		public DataSetToXML()
		{
		}
		/// <summary>
		/// All six tables must exist and the rss table must have a row, because each is read
		/// without a check and a missing one throws.
		/// </summary>
		public static void CreateTwoZero(DataSet dataSet, string fileName)
		{
			// A null encoding makes the writer produce UTF-8.
			XmlTextWriter xmlTextWriter = new XmlTextWriter(fileName,null);
			xmlTextWriter.Formatting = Formatting.Indented;
			xmlTextWriter.WriteStartDocument();
			// writes the root element, i.e. rss
			xmlTextWriter.WriteStartElement(dataSet.Tables["rss"].TableName);
			// The version attribute comes from the first column of the first rss row, for example
			// "2.0".
			xmlTextWriter.WriteAttributeString("version", dataSet.Tables["rss"].Rows[0][0].ToString());
			// WRITES ALL CHANNEL CHILD ELEMENTS
			if(dataSet.Tables["channel"].Rows.Count > 0)
			{
				// One channel element wraps every channel row and is not closed here, so the later
				// sections are written inside it.
				xmlTextWriter.WriteStartElement(dataSet.Tables["channel"].TableName);
				foreach(DataRow dataRow in dataSet.Tables["channel"].Rows)
				{
					for(int i=0; i<dataRow.ItemArray.Length; ++i)
					{
						// A column is skipped when its mapping is Hidden or its value prints as
						// empty, which covers DBNull; a row with title "News" and a null link
						// writes only a title element.
						if(dataSet.Tables["channel"].Columns[i].ColumnMapping != MappingType.Hidden && !dataRow.ItemArray[i].ToString().Equals(""))
						{
							xmlTextWriter.WriteElementString(dataSet.Tables["channel"].Columns[i].ColumnName, dataRow.ItemArray[i].ToString());
						}
					}
				}
			}
			// WRITES ALL IMAGE CHILD ELEMENTS
			if(dataSet.Tables["image"].Rows.Count > 0)
			{
				foreach(DataRow dataRow in dataSet.Tables["image"].Rows)
				{
					xmlTextWriter.WriteStartElement(dataSet.Tables["image"].TableName);
					for(int i=0; i<dataRow.ItemArray.Length; ++i)
					{
						if(dataSet.Tables["image"].Columns[i].ColumnMapping != MappingType.Hidden && !dataRow.ItemArray[i].ToString().Equals(""))
						{
							xmlTextWriter.WriteElementString(dataSet.Tables["image"].Columns[i].ColumnName, dataRow.ItemArray[i].ToString());
						}
					}
					xmlTextWriter.WriteEndElement();
				}
			}
			// WRITES ALL TEXTINPUT CHILD ELEMENTS
			if(dataSet.Tables["textInput"].Rows.Count > 0)
			{
				foreach(DataRow dataRow in dataSet.Tables["textInput"].Rows)
				{
					xmlTextWriter.WriteStartElement(dataSet.Tables["textInput"].TableName);
					for(int i=0; i<dataRow.ItemArray.Length; ++i)
					{
						if(dataSet.Tables["textInput"].Columns[i].ColumnMapping != MappingType.Hidden && !dataRow.ItemArray[i].ToString().Equals(""))
						{
							xmlTextWriter.WriteElementString(dataSet.Tables["textInput"].Columns[i].ColumnName, dataRow.ItemArray[i].ToString());
						}
					}
					xmlTextWriter.WriteEndElement();
				}
			}
			// WRITES ALL CLOUD CHILD ELEMENTS
			if(dataSet.Tables["cloud"].Rows.Count > 0)
			{
				foreach(DataRow dataRow in dataSet.Tables["cloud"].Rows)
				{
					xmlTextWriter.WriteStartElement(dataSet.Tables["cloud"].TableName);
					for(int i=0; i<dataRow.ItemArray.Length; ++i)
					{
						if(dataSet.Tables["cloud"].Columns[i].ColumnMapping != MappingType.Hidden && !dataRow.ItemArray[i].ToString().Equals(""))
						{
							// Cloud fields become attributes of the cloud element, not child
							// elements.
							xmlTextWriter.WriteAttributeString(dataSet.Tables["cloud"].Columns[i].ColumnName, dataRow.ItemArray[i].ToString());
						}
					}
					xmlTextWriter.WriteEndElement();
				}
			}
			// WRITES ALL ITEM CHILD ELEMENTS
			if(dataSet.Tables["item"].Rows.Count > 0)
			{
				foreach(DataRow dataRow in dataSet.Tables["item"].Rows)
				{
					xmlTextWriter.WriteStartElement(dataSet.Tables["item"].TableName);
					for(int i=0; i<dataRow.ItemArray.Length; ++i)
					{
						if(dataSet.Tables["item"].Columns[i].ColumnMapping != MappingType.Hidden && !dataRow.ItemArray[i].ToString().Equals(""))
						{
							xmlTextWriter.WriteElementString(dataSet.Tables["item"].Columns[i].ColumnName, dataRow.ItemArray[i].ToString());
						}
					}
					xmlTextWriter.WriteEndElement();
				}
			}
			// If a channel element was opened this closes it; otherwise it closes the rss root.
			xmlTextWriter.WriteEndElement();
			// Closes any element still open, such as the rss root.
			xmlTextWriter.WriteEndDocument();
			xmlTextWriter.Flush();
			xmlTextWriter.Close();
		}
	}
}
