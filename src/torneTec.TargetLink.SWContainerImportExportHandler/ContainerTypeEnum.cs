namespace torneTec.TargetLink.SWContainerImportExportHandler
{
	/// <summary>
	/// Enumeration to define the container type.
	/// </summary>
	enum ContainerTypeEnum
	{
		/// <summary>
		/// Software component container.
		/// </summary>
		SWC = 0,
		/// <summary>
		/// Virtual ECU container.
		/// </summary>
		VECU = 1
	}
}
