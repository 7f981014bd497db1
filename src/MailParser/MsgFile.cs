namespace MailParser
{
	/// <summary>
	/// The message a ManagedPropertyCollection reads its serialized properties from and writes
	/// them back to.
	/// </summary>
	internal class MsgFile
	{
		private byte[] property_data;

		internal byte[] GetPropertyData()
		{
			return this.property_data;
		}

		internal void WritePropertyData( byte[] bytes )
		{
			this.property_data = bytes;
		}
	}
}
