using System.ComponentModel;
using System.Configuration;

namespace TeleZSpinConfig.Properties {
    
    // This class allows you to handle specific events on the settings class:
    //  The SettingsSaving event is raised before the setting values are saved.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        // Mono saves a user setting that still holds its default as an empty value, which the
        // next start would read back; giving each one its own value again saves the real value.
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e) {
            foreach (SettingsProperty property in this.Properties) {
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null) {
                    this[property.Name] = this[property.Name];
                }
            }
        }
    }
}
