using System;
using System.Xml;

namespace Gentle.Framework
{
	public class XmlGentleConfig
	{
        /// <summary>
        /// connectionString name
        /// </summary>
		private string connectionString = "connectionString";
        /// <summary>
        /// enctyped name
        /// </summary>
		private string enctyped = "enctyped";
		private XmlDocument _xmlDocument;
		private XmlNode _defaultProviderElement;

        /// <summary>
        /// Xml Document Object
        /// </summary>
		protected XmlDocument Document
		{
			get { return _xmlDocument; }
		}
        /// <summary>
        /// 默认的配置元素 DefaultProvider
        /// </summary>
        private XmlNode DefaultProvider
		{
			get { return _defaultProviderElement; }
			set { _defaultProviderElement = value; }
		}


        /// <summary>
        /// Initializes a new instance of the <see cref="XmlGentleConfig"/> class.
        /// </summary>
        /// <param name="doc">The doc.</param>
		public XmlGentleConfig(XmlDocument doc)
		{
			_xmlDocument = doc;
			// DefaultProvider is null when the document has no Gentle.Framework/DefaultProvider
			// node; all members below then fall back to empty results or do nothing.
			DefaultProvider = _xmlDocument.SelectSingleNode("Gentle.Framework/DefaultProvider");
		}

        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <value>The connection string.</value>
		public string ConnectionString
		{
			get { 
                // A missing element or attribute yields an empty string, never null.
                string value = DefaultProvider!= null &&DefaultProvider.Attributes[connectionString]!=null?DefaultProvider.Attributes[connectionString].Value:String.Empty;
                return IsEncrypted ? new EncryptProvider().Decrypt(value, EncryptProvider.EKEY) : value;
            }
		}

        /// <summary>
        /// Gets a value indicating whether this instance is encrypted.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is encrypted; otherwise, <c>false</c>.
        /// </value>
		public bool IsEncrypted
		{
			get 
			{
				bool r = false;
				if(DefaultProvider != null && DefaultProvider.Attributes[enctyped]!=null)
				{
					// The attribute must read "true" or "false" in any case; other text throws a
					// FormatException.
					r = Convert.ToBoolean(DefaultProvider.Attributes[enctyped].Value);
				}
				return r;
			}
		}

        /// <summary>
        /// Sets the connect string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="isEncrypt">if set to <c>true</c> [is encrypt].</param>
		public void SetConnectString(string value,bool isEncrypt)
		{
            if (DefaultProvider != null)
            {
                // The connectionString attribute must already exist; unlike the flag it is never
                // created here, and a missing one throws.
                DefaultProvider.Attributes[connectionString].Value = isEncrypt ? new EncryptProvider().Encrypt(value, EncryptProvider.EKEY) : value;
                if (isEncrypt)
                {
                    if (DefaultProvider.Attributes[enctyped] == null)
                    {
                        XmlAttribute enctypedAttr = _xmlDocument.CreateAttribute(enctyped);
                        // Lower case keeps the stored flag as "true", which IsEncrypted reads
                        // back.
                        enctypedAttr.Value = isEncrypt.ToString().ToLower();
                        DefaultProvider.Attributes.Append(enctypedAttr);
                    }
                    else
                    {
                        DefaultProvider.Attributes[enctyped].Value = isEncrypt.ToString().ToLower();
                    }
                }
                else
                {
                    // When not encrypted the flag is removed rather than set to false; IsEncrypted
                    // reads a missing flag as false.
                    if (DefaultProvider.Attributes[enctyped] != null)
                    {
                        DefaultProvider.Attributes.Remove(DefaultProvider.Attributes[enctyped]);
                    }
                }
            }
		}

        /// <summary>
        /// Saves the content to specific path.
        /// </summary>
        /// <param name="path">The path.</param>
		public void Save(string path)
		{
			// Writes the whole document, so changes made through SetConnectString exist only in
			// memory until this runs.
			_xmlDocument.Save(path);
		}

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            return _xmlDocument.OuterXml;
        }
	}
}
