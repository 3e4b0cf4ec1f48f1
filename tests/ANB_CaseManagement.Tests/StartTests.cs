/*
 * Starts the plug-in against a TestServer and checks what it sets up at start. That covers the
 * host menu and when Add to Case is enabled, and the endpoint addresses built from the settings
 * file. It also covers the error shown for missing or broken settings, a loaded translation file,
 * and the certificate callback the plug-in installs. ModalDriver answers the message boxes and
 * dialogs the code opens and records their text, so the tests run unattended. The current
 * directory and the Localizer are shared by the whole process, so the translation test restores
 * them in finally.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using ANB_CaseManagement.Dialogs;
using i2.Notebook;
using Xunit;

namespace ANB_CaseManagement.Tests
{
	/// <summary>
	/// The start: the menu the host reads, the settings, the translation and the certificate prompt.
	/// </summary>
	public class StartTests
	{
		/// <summary>
		/// A self-signed certificate (CN=casesrv.test, serial 4A11) that no chain trusts.
		/// </summary>
		private const string kUntrustedCertificate = "MIIB+DCCAWGgAwIBAgICShEwDQYJKoZIhvcNAQELBQAwFzEVMBMGA1UEAwwMY2FzZXNydi50ZXN0MB4XDTI2MTIxNDIzMDIwMFoXDTM2MTIxMTIzMDIwMFowFzEVMBMGA1UEAwwMY2FzZXNydi50ZXN0MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQDCTQwaS/TtfEVSjgX4KVjGhxzgITaMZgGvLe38sqfT/lIZFEboXFj/Bi1Qt7ZlMGtFRddoeeJji6vayDObT74BkZzzaC0jNFgihyK9joXFgV3LgD37Qj69gMZ6jZX6l/En1pblbJ+xySQVagkiYd+zLaXZWD5hcl4WY4bTi0SduQIDAQABo1MwUTAdBgNVHQ4EFgQUq0xsB9IuU5M1H1N2C86XWaTHdrkwHwYDVR0jBBgwFoAUq0xsB9IuU5M1H1N2C86XWaTHdrkwDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOBgQAjYZVP1dNkmUjnf2RuLyKKPbnvjH/FnIM6z7lR+NeMS976KDj4yUqKEoR0sjhnF2lG2Xj5vcOwTsUymOeehCNWxxVn3LTY8tOGdYwAtEfSIfnJ94HYrH7i3f1fuBt3y2DMnItZ0odAPYOavLii2+KcBQFowpMRonzERsqNE1JGLw==";

		[Fact]
		public void HostMenuHasItsItemsAndAddToCaseFollowsTheSelectedCase()
		{
			using (TestServer server = new TestServer())
			{
				ANB_CaseManagementMain main = server.StartPlugin();
				Ii2MenuItemCollection menu = main.MenuItems;
				// There is one top-level menu item with a submenu; the separator entry has empty
				// text.
				Assert.Equal(1, menu.Count);
				Assert.Equal("Case Management", menu.Item(0).MenuText);
				Ii2MenuItemCollection sub = menu.Item(0).SubMenu;
				Assert.Equal(new[] { "Case Management", "", "Add to Case" }, new[] { sub.Item(0).MenuText, sub.Item(1).MenuText, sub.Item(2).MenuText });
				Assert.True(sub.Item(1).Separator);
				Assert.True(sub.Item(0).Enabled);
				// Add to Case is disabled until the pane is shown and a node is selected.
				Assert.False(sub.Item(2).Enabled);

				// Running the first submenu item shows the pane.
				sub.Item(0).Execute();
				Assert.True(main.m_pane.Visible);
				// Selecting the second top-level node enables Add to Case, and selecting that
				// node's first child disables it again.
				main.m_treeView.SelectedNode = main.m_treeView.Nodes[1];
				Assert.True(sub.Item(2).Enabled);
				main.m_treeView.SelectedNode = main.m_treeView.Nodes[1].Nodes[0];
				Assert.False(sub.Item(2).Enabled);
				// With the first top-level node selected and the pane closed, Add to Case stays
				// disabled.
				main.m_treeView.SelectedNode = main.m_treeView.Nodes[0];
				main.m_pane.Close();
				Assert.False(sub.Item(2).Enabled);
			}
		}

		[Fact]
		public void SettingsPointTheClientsAtTheServerOrShowErrorNoServerInfo()
		{
			using (TestServer server = new TestServer())
			{
				ANB_CaseManagementMain main = server.StartPlugin();
				// Each endpoint is the server location followed by the ICMWebServices context root
				// and the service name.
				Assert.Equal(new Uri(server.Location + "/ICMWebServices/ICMQueryService"), main.m_QueryClient.Endpoint.Address.Uri);
				Assert.Equal(new Uri(server.Location + "/ICMWebServices/ICMCommandService"), main.m_CommandClient.Endpoint.Address.Uri);

				// The cases are: no settings file, no context root, an unclosed context root
				// element, and a location without a scheme.
				string[] broken = {
					null,
					"<solution>Test</solution><caseManagerLocation>" + server.Location + "</caseManagerLocation>",
					"<solution>Test</solution><caseManagerLocation>" + server.Location + "</caseManagerLocation><webServiceContextRoot>ICMWebServices",
					"<solution>Test</solution><caseManagerLocation>127.0.0.1:8090</caseManagerLocation><webServiceContextRoot>ICMWebServices</webServiceContextRoot>" };
				foreach (string sSettings in broken)
				{
					// The file is deleted first, so the null case runs with no settings at all.
					File.Delete(TestServer.SettingsFile);
					if (sSettings != null)
						TestServer.WriteSettings(sSettings);
					using (ModalDriver driver = new ModalDriver())
					{
						// The queued "OK" closes the error box. The constructor must show
						// errorNoServerInfo exactly once.
						driver.Add(driver.Answer("OK"));
						main = new ANB_CaseManagementMain();
						Assert.Equal(new[] { Properties.Resources.errorNoServerInfo }, driver.Messages);
					}
					// The plug-in stays loaded, without a server.
					Assert.Null(main.m_QueryClient);
					Assert.Null(main.m_CommandClient);
					// The menu is still built when there is no server.
					Assert.Equal(1, main.MenuItems.Count);
				}
			}
		}

		[Fact]
		public void TranslationFileTranslatesTheMenuAndTheDialogs()
		{
			// A unique temporary folder keeps the translation file away from other runs.
			string sFolder = Path.Combine(Path.GetTempPath(), "trn" + Guid.NewGuid().ToString("N"));
			string sCurrentDirectory = Environment.CurrentDirectory;
			Directory.CreateDirectory(sFolder);
			try
			{
				// With no base folder in the registry the file lies in the current folder, and the
				// backslash is part of its name.
				Environment.CurrentDirectory = sFolder;
				// The file name is derived from the LCID that LoadLCID returns. The content mixes
				// a comment line, a blank line, a line with no tab, and four translations, one of
				// them with an extra column.
				File.WriteAllText(Localizer.GetTranslationFilename(Localizer.LoadLCID()),
					"# Test translation\n\nA line without a tab\nCase Management\tGestion des dossiers\nAdd to Case\tAjouter au dossier\n" +
					"Done\tTermin\u00e9\textra\nAdd Comment...\tAjouter un commentaire...\n");

				// Comment, blank and tab-less lines are skipped; text after a second tab is ignored.
				Localizer.Initialize();
				// LoadTranslationData returns the number of pairs it kept, here 4.
				Assert.Equal(4, Localizer.LoadTranslationData());

				using (TestServer server = new TestServer())
				{
					Ii2MenuItemCollection menu = server.StartPlugin().MenuItems;
					Assert.Equal("Gestion des dossiers", menu.Item(0).MenuText);
					Assert.Equal("Ajouter au dossier", menu.Item(0).SubMenu.Item(2).MenuText);
				}

				// The dialog gets empty task and case objects. Text that has no translation, such
				// as "Case name:", stays in English.
				using (OpenWorkItemDialog dlg = new OpenWorkItemDialog("Case", "Task", new CM_TASK(), new CM_CASE(), null, ""))
				{
					Assert.Equal("Termin\u00e9", ModalDriver.Find<Button>(dlg, "mDoneButton").Text);
					Assert.Equal("Ajouter un commentaire...", ModalDriver.Find<Button>(dlg, "mAddCommentButton").Text);
					Assert.Equal("Case name:", ModalDriver.Find<Label>(dlg, "mCaseNameLabelText").Text);
				}
			}
			finally
			{
				Environment.CurrentDirectory = sCurrentDirectory;
				Directory.Delete(sFolder, true);
				// Localizer is initialized again once the folder is gone, so it does not keep this
				// test's translations.
				Localizer.Initialize();
			}
		}

		[Fact]
		public void UntrustedCertificateIsAskedAboutAndAYesIsRemembered()
		{
			using (TestServer server = new TestServer())
			{
				server.StartPlugin();
				// StartPlugin installs this process-wide callback, which is fetched here so it can
				// be called directly.
				RemoteCertificateValidationCallback validate = ServicePointManager.ServerCertificateValidationCallback;
				X509Certificate certificate = new X509Certificate(Convert.FromBase64String(kUntrustedCertificate));

				using (ModalDriver driver = new ModalDriver())
				{
					// With no policy errors the certificate is accepted without any dialog, since
					// nothing is queued.
					Assert.True(validate(null, certificate, null, SslPolicyErrors.None));

					// The prompt's title ends with the server host. Answering No rejects the
					// certificate.
					driver.Add(ModalDriver.On<SSLCertificateError>(dlg => dlg.Text.EndsWith(" 127.0.0.1"), "buttonNo"));
					Assert.False(validate(null, certificate, null, SslPolicyErrors.RemoteCertificateChainErrors));

					driver.Add(ModalDriver.On<SSLCertificateError>("buttonYes"));
					// Answering Yes accepts the certificate, and the callback remembers it for
					// later checks.
					Assert.True(validate(null, certificate, null, SslPolicyErrors.RemoteCertificateChainErrors));

					// Accepted before: no question this time.
					Assert.True(validate(null, certificate, null, SslPolicyErrors.RemoteCertificateNameMismatch));
				}
			}
		}
	}
}
