/*
 * Checks XmlGentleConfig on its DefaultProvider element. An encrypted string must be saved
 * unreadable and read back decrypted. A plain string must drop the enctyped flag. A document
 * without the element must give empty values and stay unchanged. A flag that can't be parsed must
 * throw.
 */
using System;
using System.IO;
using System.Xml;
using Gentle.Framework;
using Xunit;

namespace Gentle.Tests
{
	public class XmlGentleConfigTests
	{
		private static XmlGentleConfig Load(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			return new XmlGentleConfig(doc);
		}

		[Fact]
		public void EncryptedConnectionStringIsSavedAndReadBack()
		{
			// The non-ASCII letter and the single quote must survive encryption and the XML
			// attribute.
			string plain = "Server=.;Database=Bücher;Password=o'neil";
			XmlGentleConfig config = Load("<Gentle.Framework><DefaultProvider connectionString=\"x\"/></Gentle.Framework>");
			config.SetConnectString(plain, true);
			// The finally block deletes the temp file even when an assert fails.
			string path = Path.GetTempFileName();
			try
			{
				config.Save(path);
				XmlDocument saved = new XmlDocument();
				saved.Load(path);
				XmlNode provider = saved.SelectSingleNode("Gentle.Framework/DefaultProvider");
				// Encryption is proven by the stored attribute differing from the plain text.
				Assert.NotEqual(plain, provider.Attributes["connectionString"].Value);
				Assert.Equal("true", provider.Attributes["enctyped"].Value);

				XmlGentleConfig reread = new XmlGentleConfig(saved);
				Assert.True(reread.IsEncrypted);
				Assert.Equal(plain, reread.ConnectionString);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void PlainConnectionStringRemovesTheFlag()
		{
			XmlGentleConfig config = Load("<Gentle.Framework><DefaultProvider connectionString=\"x\"/></Gentle.Framework>");
			config.SetConnectString("a", true);
			config.SetConnectString("Server=.", false);
			Assert.False(config.IsEncrypted);
			// The enctyped attribute is removed entirely rather than set to false.
			Assert.Equal("<Gentle.Framework><DefaultProvider connectionString=\"Server=.\" /></Gentle.Framework>", config.ToString());
		}

		[Fact]
		public void MissingDefaultProviderGivesEmptyAndIgnoresChanges()
		{
			string xml = "<Gentle.Framework><Other connectionString=\"x\"/></Gentle.Framework>";
			XmlGentleConfig config = Load(xml);
			Assert.Equal(String.Empty, config.ConnectionString);
			Assert.False(config.IsEncrypted);
			config.SetConnectString("Server=.", true);
			// Comparing with a fresh load shows SetConnectString changed nothing.
			Assert.Equal(Load(xml).ToString(), config.ToString());
		}

		[Fact]
		public void UnknownFlagThrows()
		{
			XmlGentleConfig config = Load("<Gentle.Framework><DefaultProvider connectionString=\"x\" enctyped=\"yes\"/></Gentle.Framework>");
			// The exception surfaces only when IsEncrypted is read.
			Assert.Throws<FormatException>(() => config.IsEncrypted);
		}
	}
}
