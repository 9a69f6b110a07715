/*
 * Round-trips a Point through the binary, SOAP, data contract and XML helpers, and checks that
 * binary and SOAP refuse a serialized Uri when it is read back. The coordinates, such as 1.5, -2
 * and 4.25, are values a float holds exactly, so exact comparison after a round trip is valid.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

namespace FenviTo.Common.Tests
{
    public class SerializationTests
    {
        /// <summary>
        /// Compares the coordinates one by one, so the tests don't depend on how Point defines
        /// equality.
        /// </summary>
        private static void AssertSamePoint(Point expected, Point actual)
        {
            Assert.Equal(expected.X, actual.X);
            Assert.Equal(expected.Y, actual.Y);
        }

        [Fact]
        public void Binary_RoundTrips()
        {
            var point = new Point(1.5f, -2);
            AssertSamePoint(point, Serialization.DeserializeFromBinary<Point>(Serialization.SerializeToBinary(point)));
        }

        [Fact]
        public void Soap_RoundTrips()
        {
            var point = new Point(3, 4.25f);
            AssertSamePoint(point, Serialization.DeserializeFromSoap<Point>(Serialization.SerializeToSoap(point)));
        }

        [Fact]
        public void BinaryAndSoap_RefuseTypeOutsideRequestedOnes()
        {
            var uri = new Uri("http://example.org/");
            Assert.Throws<SerializationException>(() => Serialization.DeserializeFromBinary<object>(Serialization.SerializeToBinary(uri)));
            Assert.Throws<SerializationException>(() => Serialization.DeserializeFromSoap<object>(Serialization.SerializeToSoap(uri)));
        }

        [Fact]
        public void DataContract_RoundTripsThroughFile()
        {
            var point = new Point(-7, 8);
            // The data contract helpers work on a file path. The temp file is deleted in finally
            // even when an assertion fails.
            string path = Path.GetTempFileName();
            try
            {
                Serialization.SerializeToDataContract(point, path);
                AssertSamePoint(point, Serialization.DeserializeFromDataContract<Point>(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Xml_RoundTrips()
        {
            var point = new Point(0.5f, 9);
            // SerializeToXml gives a string, which DeserializeFromXmlString reads straight back.
            AssertSamePoint(point, Serialization.DeserializeFromXmlString<Point>(Serialization.SerializeToXml(point)));
        }
    }
}
