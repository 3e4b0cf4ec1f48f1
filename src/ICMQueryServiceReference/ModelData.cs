using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ANB_CaseManagement.ICMQueryServiceReference
{
	/// <summary>
	/// An item on the case server (a case, a work item, a comment or a notification): its id and
	/// its property groups.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(CoreItem))]
	[XmlType(Namespace="http://www.i2group.com/Schemas/2012-05-29/ModelData/v2")]
	[GeneratedCode("System.Xml", "2.0.50727.5476")]
	public class Entity
	{
		[XmlElement(Form=XmlSchemaForm.Unqualified)]
		public string id;

		[XmlElement(Form=XmlSchemaForm.Unqualified)]
		public PropertyGroup[] propertyGroups;
	}

	[Serializable]
	[XmlType(Namespace="http://www.i2group.com/Schemas/2012-05-29/ModelData/v2")]
	[GeneratedCode("System.Xml", "2.0.50727.5476")]
	public class CoreItem : Entity
	{
	}

	/// <summary>
	/// A named group of properties, e.g. FldrPropGroup_Case.
	/// </summary>
	[Serializable]
	[XmlType(Namespace="http://www.i2group.com/Schemas/2012-05-29/ModelData/v2")]
	[GeneratedCode("System.Xml", "2.0.50727.5476")]
	public class PropertyGroup
	{
		[XmlElement(Form=XmlSchemaForm.Unqualified)]
		public string name;

		[XmlElement(Form=XmlSchemaForm.Unqualified)]
		public Property[] properties;
	}

	[Serializable]
	[XmlInclude(typeof(CoreProperty))]
	[XmlType(Namespace="http://www.i2group.com/Schemas/2012-05-29/ModelData/v2")]
	[GeneratedCode("System.Xml", "2.0.50727.5476")]
	public class Property
	{
		[XmlElement(Form=XmlSchemaForm.Unqualified)]
		public string name;

		[XmlElement(Form=XmlSchemaForm.Unqualified)]
		public PropertyValue[] values;
	}

	[Serializable]
	[XmlType(Namespace="http://www.i2group.com/Schemas/2012-05-29/ModelData/v2")]
	[GeneratedCode("System.Xml", "2.0.50727.5476")]
	public class CoreProperty : Property
	{
	}

	[Serializable]
	[XmlType(Namespace="http://www.i2group.com/Schemas/2012-05-29/ModelData/v2")]
	[GeneratedCode("System.Xml", "2.0.50727.5476")]
	public class PropertyValue
	{
		[XmlElement(Form=XmlSchemaForm.Unqualified)]
		public string value;
	}

	[Serializable]
	[XmlType(Namespace="http://www.i2group.com/Schemas/2012-05-29/ModelData/v2")]
	[GeneratedCode("System.Xml", "2.0.50727.5476")]
	public class Card
	{
	}

	[Serializable]
	[XmlType(Namespace="http://www.i2group.com/Schemas/2012-05-29/ModelData/v2")]
	[GeneratedCode("System.Xml", "2.0.50727.5476")]
	public class Grade
	{
	}

	/// <summary>
	/// The fault detail the case server sends when an operation fails.
	/// </summary>
	[Serializable]
	[XmlType(Namespace="http://www.i2group.com/Schemas/2011-09-08/ICMQueryService")]
	[GeneratedCode("System.Xml", "2.0.50727.5476")]
	public class Throwable
	{
		[XmlElement(Form=XmlSchemaForm.Unqualified)]
		public string message;
	}
}
