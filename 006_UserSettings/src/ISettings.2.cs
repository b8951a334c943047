namespace UserSettings
{
	public interface ISettings< TSettings >
	{
		bool IsCurrent { get; set; }
		void OnPrePopulateCurrentSettings();
		void OnPostPopulateCurrentSettings( TSettings sourceSettings );
	}
}
