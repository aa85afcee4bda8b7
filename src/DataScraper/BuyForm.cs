/*
 * Handles the purchase/trial window: saved registration fields are loaded from the registry on
 * Load, validated, written back and then used either to activate a license through LicenseManager
 * or to start a trial through TrialTracker. AppState.yp is the shared gate: it must be true before
 * the form closes, or BuyForm_FormClosing ends the whole process. Handlers that open the main
 * window therefore always set yp first, then call Close, then Show. AppState.ym records the result
 * of the last activation attempt.
 */
using System;

using System.ComponentModel;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DataScraper;
using Licensing;
using LicenseManager = Licensing.LicenseManager;
using Microsoft.Win32;

using Strings;

namespace DataScraper
{
	public partial class BuyForm : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Keeps the caller's main window so the trial path can show it again after this form
		/// closes.
		/// </summary>
		public BuyForm(mainFrm mainForm)
		{
			this.mainWin = mainForm;
			this.InitializeComponent();
		}

		/// <summary>
		/// With no caller, a fresh mainFrm is built; it is the window shown after a successful
		/// trial start and the source of alert texts.
		/// </summary>
		public BuyForm()
		{
			this.mainWin = new mainFrm();
			this.InitializeComponent();
		}

		/// <summary>
		/// Validation runs first and returns early, so nothing is written to the registry and no
		/// activation is tried on bad input.
		/// </summary>
		private void ConLicnse_Click(object sender, global::System.EventArgs e)
		{
			if(!RegistrationStringValidation())
				return;

			RegistryKey registryKey = null;
			RegistryKey registryKey2 = null;
			try
			{
				registryKey = RegistryHelper.OpenAppKey();
				if(registryKey != null)
				{
					// The subkey is opened writable because the field values are set on it below;
					// if it does not exist it is created.
					registryKey2 = registryKey.OpenSubKey(StringTable.GetString20(), true);
				}
				if(registryKey2 == null)
				{
					registryKey2 = registryKey.CreateSubKey(StringTable.GetString20());
				}
				registryKey = registryKey2;
				if(registryKey != null)
				{
					registryKey.SetValue(StringTable.GetString21(), this.City.Text);
					registryKey.SetValue(StringTable.GetString22(), this.LocationBox.Text);
					registryKey.SetValue(StringTable.GetString23(), this.UserCode.Text);
					registryKey.SetValue(StringTable.GetString24(), this.Country.Text);
					registryKey.SetValue(StringTable.GetString25(), this.UserName.Text);
					registryKey.SetValue(StringTable.GetString26(), this.Idtxtmsg.Text);
					// The combo box index is stored as a number; BuyForm_Load reads it back with
					// Convert.ToInt32.
					registryKey.SetValue(StringTable.GetString27(), this.InfoTypeGrid.SelectedIndex);
				}
			}
			finally
			{
				if(registryKey != null)
				{
					registryKey.Close();
				}
				if(registryKey2 != null)
				{
					registryKey2.Close();
				}
			}
			// The form fields are saved before activation, so they persist even when
			// ActivateLicense returns false.
			if(LicenseManager.ActivateLicense(this.Idemail.Text.Trim(), this.LocationBox.Text.Trim(), this.Country.Text.Trim(), this.UserCode.Text.Trim(), this.UserName.Text.Trim()))
			{
				AppState.ym = true;
				mainFrm mainFrm = new mainFrm();
				// A throwaway mainFrm is created only to read its alert list texts for the message
				// box.
				WindowTitlePatcher.PatchMsgBox(new string[]
				{
					mainFrm.lstAlertBox.Items[10].ToString()
				});
				MessageBox.Show(mainFrm.extraAlertBox.Items[15].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// yp is set before Close because BuyForm_FormClosing calls Environment.Exit(1)
				// while yp is false. On the first pass a new main window is opened; if one is
				// already running, this form just closes.
				if(!AppState.yp)
				{
					mainFrm mainFrm2 = new mainFrm();
					AppState.yp = true;
					base.Close();
					mainFrm2.Show();
				}
				else
				{
					base.Close();
				}
			}
			else
			{
				// A failed activation leaves yp unchanged, so the form stays open for another try.
				AppState.ym = false;
			}
		}

		private void ConnectDemo_Click(object sender, global::System.EventArgs e)
		{
			if(!VariableStringValidation())
				return;

			RegistryKey registryKey = null;
			RegistryKey registryKey2 = null;
			// The trial identity is built from the form fields. ProductCode joins LocationBox and
			// City with StringTable.GetString28() between them.
			TrialTracker.ProductEdition = this.UserCode.Text.Trim();
			TrialTracker.ProductCode = this.LocationBox.Text.Trim() + StringTable.GetString28() + this.City.Text.Trim();
			TrialTracker.ProductVersion = this.Country.Text.Trim();
			TrialTracker.ProductSuffix = this.UserName.Text.Trim();
			try
			{
				// The key path is walked one level at a time under HKEY_CURRENT_USER (GetString29,
				// then AppState.f, then AppState.e). Each level is opened only if the one above it
				// was found.
				registryKey = Registry.CurrentUser;
				registryKey = registryKey.OpenSubKey(StringTable.GetString29(), true);
				if(registryKey != null)
				{
					registryKey = registryKey.OpenSubKey(AppState.f, true);
				}
				if(registryKey != null)
				{
					registryKey = registryKey.OpenSubKey(AppState.e, true);
				}
				if(registryKey != null)
				{
					registryKey2 = registryKey.OpenSubKey(StringTable.GetString20(), true);
				}
				if(registryKey2 == null)
				{
					registryKey2 = registryKey.CreateSubKey(StringTable.GetString20());
				}
				registryKey = registryKey2;
				if(registryKey != null)
				{
					registryKey.SetValue(StringTable.GetString21(), this.City.Text);
					registryKey.SetValue(StringTable.GetString22(), this.LocationBox.Text);
					registryKey.SetValue(StringTable.GetString23(), this.UserCode.Text);
					registryKey.SetValue(StringTable.GetString24(), this.Country.Text);
					registryKey.SetValue(StringTable.GetString25(), this.UserName.Text);
					registryKey.SetValue(StringTable.GetString26(), this.Idtxtmsg.Text);
					registryKey.SetValue(StringTable.GetString27(), this.InfoTypeGrid.SelectedIndex);
				}

				try
				{
					// The trial date update runs on its own thread, so the UI does not wait on it.
					// Any exception from creating or starting the thread is swallowed.
					Thread threadName = new Thread(new ThreadStart(this.trialTracker.UpdateTrialDate));
					threadName.Start();
				}
				catch
				{
				}

				// yp is set before Close so that the closing handler does not exit the process;
				// then the main window passed to the constructor is shown.
				AppState.yp = true;
				base.Close();
				this.mainWin.Show();
			}
			finally
			{
				if(registryKey != null)
				{
					registryKey.Close();
				}
				if(registryKey2 != null)
				{
					registryKey2.Close();
				}
			}
		}

		/// <summary>
		/// Checks fields in a fixed order and stops at the first failure: LocationBox, then
		/// Country, then Country against the GetString30 pattern. On failure it shows that field's
		/// message (text and caption alike) and moves focus to the field.
		/// </summary>
		private bool VariableStringValidation()
		{
			TextBox textBox = this.LocationBox;
			if(textBox.Text.Trim() == StringTable.GetString0())
			{
				WindowTitlePatcher.PatchMsgBox(new string[]
				{
					this.mainWin.lstAlertBox.Items[10].ToString()
				});
				MessageBox.Show(this.mainWin.extraAlertBox.Items[6].ToString(), this.mainWin.extraAlertBox.Items[6].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox.Focus();
				return false;
			}
			textBox = this.Country;
			if(textBox.Text.Trim() == StringTable.GetString0())
			{
				WindowTitlePatcher.PatchMsgBox(new string[]
				{
					this.mainWin.lstAlertBox.Items[10].ToString()
				});
				MessageBox.Show(this.mainWin.extraAlertBox.Items[5].ToString(), this.mainWin.extraAlertBox.Items[5].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox.Focus();
				return false;
			}
			// textBox still points at Country here, so the pattern applies only to Country.
			if(!System.Text.RegularExpressions.Regex.IsMatch(textBox.Text.Trim(), StringTable.GetString30()))
			{
				WindowTitlePatcher.PatchMsgBox(new string[]
				{
					this.mainWin.lstAlertBox.Items[10].ToString()
				});
				MessageBox.Show(this.mainWin.extraAlertBox.Items[10].ToString(), this.mainWin.extraAlertBox.Items[10].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs the same three checks as VariableStringValidation and adds a final Idemail check,
		/// which only license activation needs.
		/// </summary>
		private bool RegistrationStringValidation()
		{
			TextBox textBox = this.LocationBox;
			if(textBox.Text.Trim() == StringTable.GetString0())
			{
				WindowTitlePatcher.PatchMsgBox(new string[]
				{
					this.mainWin.lstAlertBox.Items[10].ToString()
				});
				MessageBox.Show(this.mainWin.extraAlertBox.Items[6].ToString(), this.mainWin.extraAlertBox.Items[6].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox.Focus();
				return false;
			}
			textBox = this.Country;
			if(textBox.Text.Trim() == StringTable.GetString0())
			{
				WindowTitlePatcher.PatchMsgBox(new string[]
				{
					this.mainWin.lstAlertBox.Items[10].ToString()
				});
				MessageBox.Show(this.mainWin.extraAlertBox.Items[5].ToString(), this.mainWin.extraAlertBox.Items[5].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox.Focus();
				return false;
			}
			if(!System.Text.RegularExpressions.Regex.IsMatch(textBox.Text.Trim(), StringTable.GetString30()))
			{
				WindowTitlePatcher.PatchMsgBox(new string[]
				{
					this.mainWin.lstAlertBox.Items[10].ToString()
				});
				MessageBox.Show(this.mainWin.extraAlertBox.Items[10].ToString(), this.mainWin.extraAlertBox.Items[10].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox.Focus();
				return false;
			}
			textBox = this.Idemail;
			if(textBox.Text.Trim() == StringTable.GetString0())
			{
				WindowTitlePatcher.PatchMsgBox(new string[]
				{
					this.mainWin.lstAlertBox.Items[10].ToString()
				});
				MessageBox.Show(this.mainWin.extraAlertBox.Items[4].ToString(), this.mainWin.extraAlertBox.Items[4].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox.Focus();
				return false;
			}
			return true;
		}

		private void buttonBuyTester_Click(object sender, global::System.EventArgs e)
		{
			// Switches back to the first tab and hides label1, which Demo_Click shows when trial
			// fields are missing.
			this.tabControl1.SelectedIndex = 0;
			this.label1.Visible = false;
		}

		private void linkLabelUrl_LinkClicked(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Cipher.LaunchInBackground(AppState.D);
		}

		private void BuyForm_Load(object sender, EventArgs e)
		{
			// Index 0 is the default choice; it is replaced only if a saved index is found below.
			InfoTypeGrid.SelectedIndex = 0;

			RegistryKey registryKey = null;
			try
			{
				registryKey = RegistryHelper.OpenAppKey();
				if(registryKey != null)
				{
					// Opened read-only, since this method only reads the values saved by the two
					// connect handlers.
					registryKey = registryKey.OpenSubKey(StringTable.GetString20());
				}
				if(registryKey != null)
				{
					City.Text = registryKey.GetValue(StringTable.GetString21()).ToString();
					LocationBox.Text = registryKey.GetValue(StringTable.GetString22()).ToString();
					UserCode.Text = registryKey.GetValue(StringTable.GetString23()).ToString();
					Country.Text = registryKey.GetValue(StringTable.GetString24()).ToString();
					UserName.Text = registryKey.GetValue(StringTable.GetString25()).ToString();
					Idtxtmsg.Text = registryKey.GetValue(StringTable.GetString26()).ToString();
					InfoTypeGrid.SelectedIndex = Convert.ToInt32(registryKey.GetValue(StringTable.GetString27()));
				}
			}
			finally
			{
				if(registryKey != null)
				{
					registryKey.Close();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Instance whose UpdateTrialDate runs on a background thread in both trial paths.
		/// </summary>
		private TrialTracker trialTracker = new TrialTracker();

		private readonly mainFrm mainWin;

		/// <summary>
		/// Any close while yp is false, including the close toolbar button, ends the process with
		/// exit code 1.
		/// </summary>
		private void BuyForm_FormClosing( object sender , FormClosingEventArgs e )
		{
			if(!AppState.yp)
			{
				System.Environment.Exit(1);
			}
		}

		private void ContactLinkLabel_LinkClicked( object sender , LinkLabelLinkClickedEventArgs e )
		{
			Cipher.LaunchInBackground( AppState.HelpUrl );
		}

		private void closeButton_Click( object sender , EventArgs e )
		{
			this.Close();
		}

		private void BuyNow_Click( object sender , EventArgs e )
		{
			Cipher.LaunchInBackground( AppState.PurchaseUrl );
		}

		/// <summary>
		/// Switches to the details tab in license mode by revealing the email box, its label and
		/// the activate button.
		/// </summary>
		private void HaveLicAlready_Click( object sender , EventArgs e )
		{
			tabControl1.SelectedIndex = 1;
			ConLicnse.Visible = true;
			Idemail.Visible = true;
			label9.Visible = true;
		}

		/// <summary>
		/// Does nothing once yp is true, so an open session is not restarted.
		/// </summary>
		private void Demo_Click( object sender , EventArgs e )
		{
			if (!AppState.yp)
			{
				TrialTracker.ProductEdition = UserCode.Text.Trim();
				TrialTracker.ProductCode = LocationBox.Text.Trim() + StringTable.GetString28() + City.Text.Trim();
				TrialTracker.ProductVersion = Country.Text.Trim();
				TrialTracker.ProductSuffix = UserName.Text.Trim();

				// If any of LocationBox, Country, UserName or UserCode equals
				// StringTable.GetString0(), the details tab is shown in trial mode instead.
				// License-only controls are hidden and ConnectDemo is shown so the user can fill
				// in the fields.
				if (LocationBox.Text.Trim() == StringTable.GetString0() || Country.Text.Trim() == StringTable.GetString0() || UserName.Text.Trim() == StringTable.GetString0() || UserCode.Text.Trim() == StringTable.GetString0())
				{
					this.tabControl1.SelectedIndex = 1;
					this.label1.Visible = true;
					this.label1.BringToFront();
					this.ConLicnse.Visible = false;
					this.Idemail.Visible = false;
					this.label9.Visible = false;
					this.ConnectDemo.Visible = true;
				}
				else
				{
					// With all four fields filled, the trial starts straight away, following the
					// same thread, yp and Close order as ConnectDemo_Click.
					try
					{
						Thread threadName = new Thread(new ThreadStart(this.trialTracker.UpdateTrialDate));
						threadName.Start();
					}
					catch
					{
					}

					mainFrm mainFrm = new mainFrm();
					AppState.yp = true;
					base.Close();
					mainFrm.Show();
				}
			}
		}
	}
}
