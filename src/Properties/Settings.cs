using System.Configuration;

namespace Omega.Launcher.Properties {
    
    
    // Handles the settings class's SettingsSaving event: each loaded value is set to itself, so that
    // every one is written with its real value.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (SettingsPropertyValue value in PropertyValues) value.PropertyValue = value.PropertyValue;
        }
    }
}
