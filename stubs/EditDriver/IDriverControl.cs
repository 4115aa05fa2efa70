// Stand-in for the host editor's driver SDK: what the host calls on a page that NewGUI gives.
namespace BradeVel.BaseClasses.EditDriver{
	public interface IDriverControl{
		/// <summary>Loads the page from the settings store (false) or saves it (true); 0 on success.</summary>
		uint UpdateData(bool bSave);
	}
}
