/*
 * The class chooses which external application, if any, is told about downloaded files, and
 * forwards calls to it through INotifyLinkedApp. The constructor creates both notifiers up front.
 * It also resets a saved DPP or ZB choice to IsLinkedAppNA when IsInstall reports false. Until
 * SetupLinkedApp picks a target, linkedApp is null, and Downloaded, DownloadSource and Notify do
 * nothing.
 */
namespace EOSUtility {
	using System;
	
	#pragma warning disable 108, 114
	internal class LinkedApplicationController {
		private String saveFolder;
		private IntPtr handle;
		private INotifyLinkedApp linkedApp;
		private NotifyDigitalPhotoProfessional dppLink;
		private NotifyZoomBrowserEX zbLink;

		public String SaveFolder { set { this.saveFolder = value; } }

		public LinkedApplicationController(IntPtr appHandle) {
			this.handle = appHandle;
			this.dppLink = new NotifyDigitalPhotoProfessional(this.handle);
			this.zbLink = new NotifyZoomBrowserEX();
			if (AppSettings.Default.IsLinkedAppDPP && !this.dppLink.IsInstall()) {
				AppSettings.Default.IsLinkedAppDPP = false;
				AppSettings.Default.IsLinkedAppNA = true;
			}
			if (AppSettings.Default.IsLinkedAppZB && !this.zbLink.IsInstall()) {
				AppSettings.Default.IsLinkedAppZB = false;
				AppSettings.Default.IsLinkedAppNA = true;
			}
		}

		public void Load() {
			if ((this.dppLink != null) && (this.dppLink.IF != null)) {
				this.dppLink.IF.WakeupApp();
				this.dppLink.IF.EndInit();
			}
		}

		public void Close() {
			if (this.linkedApp != null) { this.linkedApp.Close(); }
			// The DPP notifier is closed even when it is not the selected target, but not a second
			// time when it is.
			if (this.dppLink != this.linkedApp) { this.dppLink.Close(); }
		}

		public void Disconnect() {
			if (this.dppLink != this.linkedApp) {
				this.dppLink.IF.Connect(false);
			}
		}

		public void Downloaded(String path) {
			if (this.linkedApp != null) { this.linkedApp.FileAdded(path); }
		}

		public void SetupLinkedApp() {
			// Priority runs from a live ZB connection, to a live DPP connection, then the saved
			// ZB, DPP and Other settings, and finally none. An existing target of the required
			// type is kept, and one of any other type is replaced.
			if (NotifyZoomBrowserEX.ConnectFlag) { 
				if ((this.linkedApp != null) && (this.linkedApp.GetType() != typeof(NotifyZoomBrowserEX))) { this.linkedApp = null; }
				if (this.linkedApp == null) { this.linkedApp = this.zbLink; }
			} else if (NotifyDigitalPhotoProfessional.ConnectFlag) {
				this.linkedApp = this.dppLink;
			} else if (AppSettings.Default.IsLinkedAppZB) { 
				if ((this.linkedApp != null) && (this.linkedApp.GetType() != typeof(NotifyZoomBrowserEX))) { this.linkedApp = null; }
				if (this.linkedApp == null) { this.linkedApp = new NotifyZoomBrowserEX(); }
			} else if (AppSettings.Default.IsLinkedAppDPP) { 
				this.linkedApp = dppLink;
			} else if (AppSettings.Default.IsLinkedAppOther) {
				if ((this.linkedApp != null) && (this.linkedApp.GetType() != typeof(NotifyOtherApp))) { this.linkedApp = null; }
				if (this.linkedApp == null) { this.linkedApp = new NotifyOtherApp(); }
			} else {
				this.linkedApp = null;
			}
		}

		public void DownloadSource(DownloadEventArgs.DownloadSource source) {
			if (this.linkedApp != null) { this.linkedApp.DownloadSource(source); }
		}
		
		public Boolean Notify() {
			if (this.linkedApp != null) { this.linkedApp.Notify(); }
			// The result is true whether or not a target exists.
			return true;
		}

		private void connectFlagChangedEventHandler(Object sender, EventArgs e) {
			// When DPP reports a connection, clearing the ZB flag lets SetupLinkedApp's
			// DPP-connection branch win over its ZB-connection branch.
			if ((sender == this.dppLink) && (NotifyDigitalPhotoProfessional.ConnectFlag)) { NotifyZoomBrowserEX.ConnectFlag = false; }
		}
	}
	#pragma warning restore 108, 114
}
