using System;
using System.Data;
using Dalderex.Data.ZalnoNex;
using Xunit;

namespace Program.Tests
{
    public class DalderexParameterTests
    {
        /// <summary>
        /// The mapping is not one-to-one by name: UInt32 becomes Integer and Boolean becomes
        /// VarBit.
        /// </summary>
        [Theory]
        [InlineData(DbType.Int64, DalderexType.BigInt)]
        [InlineData(DbType.UInt32, DalderexType.Integer)]
        [InlineData(DbType.Decimal, DalderexType.Decimal)]
        [InlineData(DbType.Boolean, DalderexType.VarBit)]
        public void DbTypePicksTheProviderType(DbType aDbType, DalderexType aExpected)
        {
            var lParameter = new DalderexParameter { DbType = aDbType };
            Assert.Equal(aExpected, lParameter.DalderexType);
        }

        [Fact]
        public void UntypedParameterTakesItsTypeFromTheValue()
        {
            // With no type set, DbType follows the value, and a Guid value gives String.
            var lParameter = new DalderexParameter { Value = 2.5 };
            Assert.Equal(DbType.Double, lParameter.DbType);
            lParameter.Value = Guid.NewGuid();
            Assert.Equal(DbType.String, lParameter.DbType);
        }

        [Fact]
        public void UnsupportedDbTypeIsRefused()
        {
            var lParameter = new DalderexParameter();
            // Guid is refused as a DbType, though a Guid value is accepted.
            Assert.Throws<ArgumentException>(() => lParameter.DbType = DbType.Guid);
        }
    }

    public class DalderexParameterCollectionTests
    {
        [Fact]
        public void ParametersAreFoundByNameAndPosition()
        {
            var lParameters = new DalderexParameterCollection();
            // Add returns the new parameter's index.
            Assert.Equal(0, lParameters.Add("a", DalderexType.Integer));
            Assert.Equal(1, lParameters.Add("b", DalderexType.VarChar));
            Assert.Equal(1, lParameters.IndexOf("b"));
            // Removing shifts later parameters down, so "b" moves from 1 to 0.
            lParameters.RemoveAt("a");
            Assert.Equal(0, lParameters.IndexOf("b"));
            Assert.Equal(-1, lParameters.IndexOf("a"));
        }

        [Fact]
        public void AParameterBelongsToOneCollectionUntilRemoved()
        {
            var lFirst = new DalderexParameterCollection();
            var lSecond = new DalderexParameterCollection();
            var lParameter = new DalderexParameter("p", DalderexType.Integer);
            lFirst.Add(lParameter);
            // One parameter instance may sit in only one collection at a time.
            Assert.Throws<ArgumentException>(() => lSecond.Add(lParameter));
            lFirst.Remove(lParameter);
            Assert.Equal(0, lSecond.Add(lParameter));
        }

        [Fact]
        public void RemovingAnUnknownNameThrows()
        {
            var lParameters = new DalderexParameterCollection();
            lParameters.Add("a", DalderexType.Integer);
            // A failed RemoveAt leaves the collection unchanged.
            Assert.ThrowsAny<ArgumentOutOfRangeException>(() => lParameters.RemoveAt("x"));
            Assert.Equal(1, lParameters.Count);
        }
    }
}
