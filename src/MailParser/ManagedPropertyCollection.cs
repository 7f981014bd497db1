/*
 * Keeps a message's named string properties in a Hashtable and round-trips them through its
 * MsgFile's property data. Load, run once through EnsureLoaded, decodes the stored bytes as UTF-8
 * and splits them into alternating keys and values; Write, Save and Remove each serialize every
 * entry with MemBShift and write the result back.
 */
using System;
using System.Collections;
using System.Data; 
using System.Text;

namespace MailParser
{
	internal class ManagedPropertyCollection
	{
		internal MsgFile msg;
		internal Hashtable tags = new Hashtable();
		
		private bool initialized = false;

		public ManagedPropertyCollection(MsgFile msg)
		{
			this.msg = msg;
		}

		private void Initialize()
		{			
			if( !this.initialized )
			{
				this.Load();
				this.initialized = true;
			}
		}

		public void Write()
		{
			bool result = this.SaveChanges();
		}

		internal virtual bool SaveChanges()
		{
			byte[] bytes = this.GetBytes();
			
			// With no entries GetBytes returns null, so zero-length data is written instead.
			if( bytes == null )
				bytes = new byte[0];

			if( bytes != null )
				this.msg.WritePropertyData( bytes );

			return false;
		}

		internal void Save()
		{
			bool result = this.SaveChanges();
		}
		
		internal virtual void Load()
		{
			this.initialized = true;

			byte[] bytes = this.msg.GetPropertyData();

			// Null or empty data leaves the current tags as they are.
			if( bytes != null )
			{
				if( bytes.Length > 0 )
					this.SetBytes( bytes );
			}
		}

		internal void EnsureLoaded()
		{
			this.Initialize();
		}

		internal void Remove()
		{
			bool result = this.SaveChanges();
		}

		private byte[] GetBytes()
		{
			MemBShift mbs = new MemBShift();

			foreach( string tag in this.tags.Keys )
			{
				mbs.Write( tag.ToString() );
				object val = this.tags[ tag ];
				mbs.Write( (val != null) ? val.ToString() : null );
			}
			
			return mbs.GetBytes();
		}

		private void SetBytes( byte[] byts )
		{
			this.tags.Clear();

			if( byts != null )
			{
				string text = Encoding.UTF8.GetString( byts , 0 , byts.Length );
				ArrayList values = ManagedPropertyCollection.Split( text );
				int i = 0;
				
				while( i < values.Count )
				{
					// Even positions are keys and odd positions their values, so the split list
					// must hold whole pairs.
					this.tags[ values[i] ] = values[ i + 1 ];
					i = i + 2;
				}
			}

			return;
		}

		/// <summary>
		/// Splits on backquotes not preceded by '~'; an escaped one stays inside the current
		/// segment. An empty segment becomes null, TOKEN_EMPTY becomes an empty string and a
		/// doubled TOKEN_EMPTY a single one, mirroring MemBShift.Write. Text after the last
		/// separator is kept; a final separator adds nothing.
		/// </summary>
		internal static ArrayList Split( string text )
		{
			ArrayList arrayList = new ArrayList();
			
			if ( text == null || text.Length == 0 )
			{
				return arrayList;
			}
			
			int start = 0;
			int last = start;
			
			while( start < text.Length )
			{
				int index = text.IndexOf( '`' , start );

				if( index == -1 )
				{
					string part = text.Substring( start , text.Length - start );
					part = HPParser.Unescape( part );
					arrayList.Add( part );
				
					break;
				}
				
				if( index > 0 )
				{
					// The index > 0 check keeps this in range; start moves past the escaped quote
					// while last stays, so the segment keeps growing.
					if( text[index - 1] == '~' )
					{
						start = index + 1;
						continue;
					}
				}

				if( index == last )
				{
					arrayList.Add( null );
				}
				else
				{
					string part = text.Substring( last , index - last );
					part = HPParser.Unescape( part );

					if( part == Tokens.TOKEN_EMPTY )
						part = string.Empty;
					else if( part == Tokens.TOKEN_EMPTY + Tokens.TOKEN_EMPTY )
						part = Tokens.TOKEN_EMPTY;

					arrayList.Add( part );
				}

				start = index + 1; 
				last = start;
			}

			ArrayList retVal = arrayList;

			return retVal;
		}

	}
	
}
