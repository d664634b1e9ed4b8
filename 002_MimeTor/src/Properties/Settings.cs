/*
 * Adds two event-handler methods to the generated Settings class; both bodies are empty.
 */
namespace MimeTor.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e)
        {
        }
        
        /// <summary>
        /// Leaves e.Cancel unchanged, so a save goes ahead if this handler is attached.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
