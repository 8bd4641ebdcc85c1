namespace BudgetInterface.Properties {

    internal sealed partial class Settings {

        /// <summary>
        /// Mono writes a setting that still holds its default as an empty value, and reads that back
        /// instead of the default; each setting is given its own value before saving, so it is written.
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
