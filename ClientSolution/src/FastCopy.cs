/*
 * Builds a new AddressData from an existing one. It copies the address type and, for each of the
 * three address parts (device, struct and database), creates a fresh part object and copies its
 * fields one by one, but only when the source has that part. Parts that are null in the source
 * stay unset on the result, so the copy has the same shape as the original.
 */
using sydetro;
using System.Xml.Serialization;
using LibrarySolution;

namespace ClientSolution
{
    public static class FastCopy
    {
        public static AddressData CopyAddressData(AddressData CopyData)
        {
            // The source must not be null: a null argument throws at the first property read.
            AddressData NewData = new AddressData();
            NewData.AddressType = CopyData.AddressType;

            // Each part gets its own new instance instead of sharing the source's object, so later
            // assignments to the copy's part properties do not reach the original.
            if (CopyData.Device != null)
            {
	            NewData.Device = new DeviceAddress();
	            NewData.Device.UseTag = CopyData.Device.UseTag;
                NewData.Device.TagID = CopyData.Device.TagID;
                NewData.Device.ChannelNo = CopyData.Device.ChannelNo;
                NewData.Device.StationNo = CopyData.Device.StationNo;
                NewData.Device.DevCode = CopyData.Device.DevCode;
                NewData.Device.DevAddress = CopyData.Device.DevAddress;
                NewData.Device.TagType = CopyData.Device.TagType;
                NewData.Device.TagGroupKey = CopyData.Device.TagGroupKey;
            }
        
            if (CopyData.Struct != null)
            {
				NewData.Struct = new StructAddress();
				NewData.Struct.UseTag = CopyData.Struct.UseTag;
				NewData.Struct.TagID = CopyData.Struct.TagID;
				NewData.Struct.StructName = CopyData.Struct.StructName;
				NewData.Struct.KeyPropertyValue = CopyData.Struct.KeyPropertyValue;
				NewData.Struct.PropertyName = CopyData.Struct.PropertyName;
				NewData.Struct.AddressName = CopyData.Struct.AddressName;
				NewData.Struct.Description = CopyData.Struct.Description;
			}

            if (CopyData.DB != null)
            {
				NewData.DB = new DBAddress();
				NewData.DB.UseTag = CopyData.DB.UseTag;
				NewData.DB.TagID = CopyData.DB.TagID;
				NewData.DB.DataBaseName = CopyData.DB.DataBaseName;
				NewData.DB.TableName = CopyData.DB.TableName;
				NewData.DB.TargetFieldName = CopyData.DB.TargetFieldName;
				NewData.DB.DateFieldName = CopyData.DB.DateFieldName;
				NewData.DB.KeyProperty = CopyData.DB.KeyProperty;
				NewData.DB.KeyPropertyValue = CopyData.DB.KeyPropertyValue;
				NewData.DB.AddressName = CopyData.DB.AddressName;
				NewData.DB.Description = CopyData.DB.Description;
			}

            return NewData;
        }
    }
}
