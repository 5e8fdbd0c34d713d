using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Schema;

using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest
{
	/// <summary>
	/// Validation handler for SoftwareManager.
	/// </summary>
	/// <remarks>
	/// Collects all validation errors.
	/// </remarks>
	public sealed class SchemaValidator
	{ 
		/// <summary>
		/// Contructor to create the SchemaValidator; passed to XmlSerializer
		/// </summary>
		/// <param name="document">Document to validate</param>
		/// <param name="schemas">Schemas to validate against</param>
		public SchemaValidator(string document, params Stream[] schemas)
		{
			// Slot 0 holds the document text and the schema streams follow, so Validate reads
			// schemas from index 1.
			this.schemas.Add(document);
			foreach (Stream schema in schemas)
				this.schemas.Add(schema);
			// Stays true after a failed Validate; only the handler ever sets it, and only to
			// false.
			this.isValid = true;
		}
 
		/// <summary>
		/// Method to call to validate SoftwareManifest
		/// </summary>
		/// <returns>
		/// True if valid; false if invalid
		/// </returns>
		public Boolean Validate()
		{
			// Errors are cleared for each run but the valid flag is not reset, so a second call
			// after a failure still returns false.
			this.errors.Clear();

			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ValidationType = ValidationType.Schema;
			
			// Each call reads the schema streams from their current position, so a second call
			// needs streams that can be read again.
			for (int i = 1; i < schemas.Count; i++)
				settings.Schemas.Add(XmlSchema.Read((Stream)schemas[i], null));
			
			settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationEventHandler);

			object document = schemas[0];
			if (document is string) {
				using (XmlReader reader = XmlReader.Create(new StringReader((string)document), settings))
					while (reader.Read()) ;
			}
			
			return this.isValid;
		}

		/// <summary>
		/// Exceptions encountered during validation; empty array if validation succeeds.
		/// </summary>
		public ValidationEventArgs[] Errors
		{
			get { return (ValidationEventArgs[])this.errors.ToArray(typeof(ValidationEventArgs)); }
		}

		/// <summary>
		/// Called by Xmlvalidator when a validation event occurs
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ValidationEventHandler(object sender, ValidationEventArgs e)
		{
			this.errors.Add(e);
			
			// Warnings are recorded in Errors without making the document invalid.
			if (e.Severity == XmlSeverityType.Warning)
				return;
			
			this.isValid = false;
		}

		/// <summary>
		/// Indicates whether validation succeeds.
		/// </summary>
		private Boolean isValid;

		/// <summary>
		/// Schemas used for validation.
		/// </summary>
		private ArrayList schemas = new ArrayList(2);

		/// <summary>
		/// Exceptions encountered during validation; empty array if validation succeeds.
		/// </summary>
		private ArrayList errors = new ArrayList(5);

	}  // class SchemaValidator

}  // namespace
