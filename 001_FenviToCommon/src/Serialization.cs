using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;                 // For DataContractSerializer
using System.Runtime.Serialization.Formatters.Soap; // For SoapFormatter
using System.Runtime.Serialization.Formatters.Binary; // For BinaryFormatter
using System.Xml.Serialization; // For XmlSerializer

namespace FenviTo.Common
{
    /// <summary>
	/// Contains methods for easy serialization of graphs to and from different serialization formats (Binary, SOAP, Data Contract and XML).
	/// </summary>
	public static class Serialization
	{
		#region Binary Format Serialization														
		/// <summary>
        /// Serializes an object to a binary file.
        /// </summary>
		/// <remarks>
        /// ATTENTION: The Binary serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="fileName">The binary (serialized type) filename/path.</param>
		public static void SerializeToBinary(object objectToSerialize, string fileName)
		{
			// FileMode.Create truncates an existing file; if serialization fails, a partial file
			// is left behind.
			using(FileStream fs = new FileStream(fileName, FileMode.Create))
				SerializeToBinary(objectToSerialize, fs);
		}

        /// <summary>
        /// Serializes an object to a byte list.
        /// </summary>
        /// <remarks>
        /// ATTENTION: The Binary serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <returns>The serialized object in a list of bytes</returns>
		public static IList<byte> SerializeToBinary(object objectToSerialize)
		{
			using(MemoryStream ms = new MemoryStream())
			{
				SerializeToBinary(objectToSerialize, ms);
				// ToArray copies only the bytes written, so the result stays valid after the
				// stream is disposed.
				return ms.ToArray();
			}
		}

        /// <summary>
        /// Serializes an object to a stream.
        /// </summary>
		/// <remarks>
        /// ATTENTION: The Binary serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="stream">A stream to write the serialized object to.</param>
		public static void SerializeToBinary(object objectToSerialize, Stream stream)
		{
			// Every type in the graph needs [Serializable], otherwise Serialize throws
			// SerializationException.
			BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.Serialize(stream, objectToSerialize);
		}
		
        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a file.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="fileName">The file to read and deserialize.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
		public static T DeserializeFromBinary<T>(string fileName)
		{
			// FileMode.Open throws FileNotFoundException, an IOException, when the file is
			// missing; read access also allows read-only files.
			using(FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
				return DeserializeFromBinary<T>(fs);
		}
        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a byte list.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="bytes">Byte representation of the serialized <typeparam name="T" />.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
		public static T DeserializeFromBinary<T>(IList<byte> bytes)
		{
			// The list is copied to an array first because MemoryStream needs a byte array.
			using(MemoryStream ms = new MemoryStream(bytes.ToArray()))
				return DeserializeFromBinary<T>(ms);
		}

        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a stream.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="stream">A stream containing the serialized <typeparam name="T" />.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
        /// <exception cref="SerializationException">The stream holds a type other than <typeparamref name="T"/>, the types
        /// of its and its type arguments' assemblies and mscorlib's value types and generic collections.</exception>
		public static T DeserializeFromBinary<T>(Stream stream)
		{
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			// The binder must be set before Deserialize; without it the formatter creates whatever
			// types the stream names.
			binaryFormatter.Binder = new AllowedTypesBinder(typeof(T));
			// The binder admits more than T, so a stream holding an allowed type other than T
			// fails here instead; e.g. an int read as Point throws InvalidCastException.
			return (T)binaryFormatter.Deserialize(stream);
		}	

		/// <summary>
		/// Lets the binary and SOAP formatters create only the requested type, the types of its own assembly and of
		/// its type arguments' assemblies and, from mscorlib, value types and generic collections; any other type
		/// throws a <see cref="SerializationException"/>.
		/// </summary>
		private sealed class AllowedTypesBinder : SerializationBinder
		{
			private readonly Type requestedType;
			private readonly ICollection<Assembly> assemblies;

			public AllowedTypesBinder(Type requestedType)
			{
				this.requestedType = requestedType;
				// Only T and its direct type arguments contribute assemblies: for List<Point>
				// these are mscorlib and Point's assembly, but for List<List<Point>> only
				// mscorlib, so Point would be rejected.
				this.assemblies = new[] { requestedType }.Concat(requestedType.GetGenericArguments()).Select(type => type.Assembly).ToList();
			}

			public override Type BindToType(string assemblyName, string typeName)
			{
				// An unresolvable name gives null, which falls into the rejected case below.
				Type type = Type.GetType(typeName + ", " + assemblyName);
				Assembly mscorlib = typeof(object).Assembly;
				// Three rules: T itself; any type from the collected assemblies except mscorlib,
				// so a generic T does not open all of mscorlib; and from mscorlib only value types
				// and types in System.Collections.Generic, which also covers helpers such as
				// comparers that dictionaries serialize with.
				bool allowed = type != null && (type == requestedType
					|| (assemblies.Contains(type.Assembly) && type.Assembly != mscorlib)
					|| (type.Assembly == mscorlib && (type.IsValueType || type.Namespace == "System.Collections.Generic")));
				if (!allowed)
				{
					// The message names both the rejected type and T to ease diagnosis.
					throw new SerializationException("The type '" + typeName + "' may not be deserialized as " + requestedType + ".");
				}
				return type;
			}
		}
		#endregion
		
		#region Soap Format Serialization														
		/// <summary>
        /// Serializes an object to a SOAP file.
        /// </summary>
		/// <remarks>
        /// ATTENTION: The Soap serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="fileName">The unicode (serialized type) filename/path.</param>
		public static void SerializeToSoap(object objectToSerialize, string fileName)
		{
			// Overwrites an existing file, as with the binary variant.
			using(FileStream fs = new FileStream(fileName, FileMode.Create))
				SerializeToSoap(objectToSerialize, fs);
		}

        /// <summary>
        /// Serializes an object to a byte list.
        /// </summary>
        /// <remarks>
        /// ATTENTION: The Soap serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <returns>The serialized object in a list of bytes</returns>
		public static IList<byte> SerializeToSoap(object objectToSerialize)
		{
			using(MemoryStream ms = new MemoryStream())
			{
				SerializeToSoap(objectToSerialize, ms);
				return ms.ToArray();
			}
		}

        /// <summary>
        /// Serializes an object to a stream.
        /// </summary>
		/// <remarks>
        /// ATTENTION: The Soap serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="stream">A stream to write the serialized object to.</param>
		public static void SerializeToSoap(object objectToSerialize, Stream stream)
		{
			SoapFormatter soapFormatter = new SoapFormatter();
            // SoapFormatter does not support generic types; serializing e.g. a List<Point> throws
            // SerializationException.
            soapFormatter.Serialize(stream, objectToSerialize);
		}
		
        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a file.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="fileName">The file to read and deserialize.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
		public static T DeserializeFromSoap<T>(string fileName)
		{
			using(FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
				return DeserializeFromSoap<T>(fs);
		}
        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a byte list.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="bytes">Byte representation of the serialized <typeparam name="T" />.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
		public static T DeserializeFromSoap<T>(IList<byte> bytes)
		{
			using(MemoryStream ms = new MemoryStream(bytes.ToArray()))
				return DeserializeFromSoap<T>(ms);
		}

        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a stream.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="stream">A stream containing the serialized <typeparam name="T" />.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
        /// <exception cref="SerializationException">The stream holds a type other than <typeparamref name="T"/>, the types
        /// of its and its type arguments' assemblies and mscorlib's value types and generic collections.</exception>
		public static T DeserializeFromSoap<T>(Stream stream)
		{
			SoapFormatter soapFormatter = new SoapFormatter();
			// The same type rules as the binary path apply, set before reading.
			soapFormatter.Binder = new AllowedTypesBinder(typeof(T));
			return (T)soapFormatter.Deserialize(stream);
		}	
		#endregion
		
		#region XML Format Serialization														
		/// <summary>
        /// Serializes an object to a XML file.
        /// </summary>
		/// <remarks>
        /// ATTENTION: The Data Contract serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="fileName">The unicode XML filename/path.</param>
		public static void SerializeToDataContract(object objectToSerialize, string fileName)
		{
			// A null list means no extra known types.
			SerializeToDataContract(objectToSerialize, fileName, null);
		}
		
        /// <summary>
        /// Serializes an object to a XML file using specified, additional serialization types.
        /// </summary>
		/// <remarks>
        /// ATTENTION: The Data Contract serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="fileName">The unicode XML filename/path.</param>
        /// <param name="additionalSerializationTypes">A list of additional types to serialize (aside from the type of <paramref name="objectToSerialize"/>).</param>
		public static void SerializeToDataContract(object objectToSerialize, string fileName, IList<Type> additionalSerializationTypes)
		{
			using(FileStream fs = new FileStream(fileName, FileMode.Create))
				SerializeToDataContract(objectToSerialize, fs, additionalSerializationTypes);
		}
        
        /// <summary>
        /// Serializes an object to a XML file using specified, additional serialization types.
        /// </summary>
		/// <remarks>
        /// ATTENTION: The Data Contract serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="fileName">The unicode XML filename/path.</param>
        /// <param name="additionalSerializationTypes">A list of additional types to serialize (aside from the type of <paramref name="objectToSerialize"/>).</param>
        /// <param name="maximumItemsInObjectGraph">The maximum number of items to allow in the object graph. Use this to protect your application from very large objects.</param>
		public static void SerializeToDataContract(object objectToSerialize, string fileName, IList<Type> additionalSerializationTypes, int maximumItemsInObjectGraph)
		{
			// Only this file overload passes the graph size limit and reference preservation
			// through.
			using(FileStream fs = new FileStream(fileName, FileMode.Create))
				SerializeToDataContract(objectToSerialize, fs, additionalSerializationTypes, maximumItemsInObjectGraph);
		}
		
        /// <summary>
        /// Serializes an object to a byte list.
        /// </summary>
        /// <remarks>
        /// ATTENTION: The Data Contract serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <returns>The serialized object in a list of bytes</returns>
		public static IList<byte> SerializeToDataContract(object objectToSerialize)
		{
			// The cast picks this overload; a bare null would be ambiguous with the file name and
			// stream overloads.
			return SerializeToDataContract(objectToSerialize, (IList<Type>)null);
		}
		
        /// <summary>
        /// Serializes an object to a byte list using specified, additional serialization types.
        /// </summary>
        /// <remarks>
        /// ATTENTION: The Data Contract serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <returns>The serialized object in a list of bytes</returns>
        /// <param name="additionalSerializationTypes">A list of additional types to serialize (aside from the type of <paramref name="objectToSerialize"/>).</param>
		public static IList<byte> SerializeToDataContract(object objectToSerialize, IList<Type> additionalSerializationTypes)
		{
			using(MemoryStream ms = new MemoryStream())
			{
				SerializeToDataContract(objectToSerialize, ms, additionalSerializationTypes);
				return ms.ToArray();
			}
		}

        /// <summary>
        /// Serializes an object to a stream.
        /// </summary>
		/// <remarks>
        /// ATTENTION: The Data Contract serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="stream">A stream to write the serialized object to.</param>
		public static void SerializeToDataContract(object objectToSerialize, Stream stream)
        {
            // Here only one three-argument overload accepts a Stream, so no cast is needed.
            SerializeToDataContract(objectToSerialize, stream, null);
        }
		
        /// <summary>
        /// Serializes an object to a stream using specified, additional serialization types.
        /// </summary>
		/// <remarks>
        /// ATTENTION: The Data Contract serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="stream">A stream to write the serialized object to.</param>
        /// <param name="additionalSerializationTypes">A list of additional types to serialize (aside from the type of <paramref name="objectToSerialize"/>).</param>
        public static void SerializeToDataContract(object objectToSerialize, Stream stream, IList<Type> additionalSerializationTypes)
        {
            // The root contract comes from the runtime type, not the declared one, so readers must
            // ask for that same type; a null object throws NullReferenceException here.
            DataContractSerializer dcs = new DataContractSerializer(objectToSerialize.GetType(), additionalSerializationTypes);

            dcs.WriteObject(stream, objectToSerialize);
        }
		
        /// <summary>
        /// Serializes an object to a stream using specified, additional serialization types and a maximum object graph size.
        /// </summary>
		/// <remarks>
        /// ATTENTION: The Data Contract serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="stream">A stream to write the serialized object to.</param>
        /// <param name="additionalSerializationTypes">A list of additional types to serialize (aside from the type of <paramref name="objectToSerialize"/>).</param>
        /// <param name="maximumItemsInObjectGraph">The maximum number of items to allow in the object graph. Use this to protect your application from very large objects.</param>
		public static void SerializeToDataContract(object objectToSerialize, Stream stream, IList<Type> additionalSerializationTypes, int maximumItemsInObjectGraph)
		{
			// Arguments: size limit, extension data kept, references preserved, no surrogate.
			// Preserved references keep shared objects shared and let cyclic graphs be written,
			// which the other overloads cannot do.
			DataContractSerializer dcs = new DataContractSerializer(objectToSerialize.GetType(), additionalSerializationTypes, maximumItemsInObjectGraph, false, true, null); // Set preserve object references to true
			
			dcs.WriteObject(stream, objectToSerialize);
		}
		
        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a file.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="fileName">The file to read and deserialize.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
		public static T DeserializeFromDataContract<T>(string fileName)
		{
			using(FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
				return DeserializeFromDataContract<T>(fs);
		}
		
        /// <summary>
        /// Deserializes a <typeparam name="T" /> using specified, additional serialization types from a file.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="fileName">The file to read and deserialize.</param>
        /// <param name="additionalSerializationTypes">A list of additional types to serialize (aside from the type of <paramref name="objectToSerialize"/>).</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
		public static T DeserializeFromDataContract<T>(string fileName, IList<Type> additionalSerializationTypes)
		{
			using(FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
				return DeserializeFromDataContract<T>(fs, additionalSerializationTypes);
		}

        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a byte list.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="bytes">Byte representation of the serialized <typeparam name="T" />.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
		public static T DeserializeFromDataContract<T>(IList<byte> bytes)
		{
			using(MemoryStream ms = new MemoryStream(bytes.ToArray()))
				return DeserializeFromDataContract<T>(ms);
		}

        /// <summary>
        /// Deserializes a <typeparam name="T" /> using specified, additional serialization types from a byte list.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="bytes">Byte representation of the serialized <typeparam name="T" />.</param>
        /// <param name="additionalSerializationTypes">A list of additional types to serialize (aside from the type of <paramref name="objectToSerialize"/>).</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
		public static T DeserializeFromDataContract<T>(IList<byte> bytes, IList<Type> additionalSerializationTypes)
		{
			using(MemoryStream ms = new MemoryStream(bytes.ToArray()))
				return DeserializeFromDataContract<T>(ms, additionalSerializationTypes);
		}

        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a stream.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="stream">A stream containing the serialized <typeparam name="T" />.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
		public static T DeserializeFromDataContract<T>(Stream stream)
        {
            // Reads with no known types; graphs written with extra types need the overload below
            // with the same list.
            DataContractSerializer dcs = new DataContractSerializer(typeof(T));

            return (T)dcs.ReadObject(stream);
        }
		
        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a stream using specified, additional serialization types.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="stream">A stream containing the serialized <typeparam name="T" />.</param>
        /// <param name="additionalSerializationTypes">A list of additional types to serialize (aside from the type of <paramref name="objectToSerialize"/>).</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
        public static T DeserializeFromDataContract<T>(Stream stream, IList<Type> additionalSerializationTypes)
        {
            // Pass the same types used when writing, or derived objects in the stream cannot be
            // resolved.
            DataContractSerializer dcs = new DataContractSerializer(typeof(T), additionalSerializationTypes);

            return (T)dcs.ReadObject(stream);
        }
		#endregion

        #region Xml Serialization
        /// <summary>
        /// Serializes an object to a XML file.
        /// </summary>
        /// <remarks>
        /// ATTENTION: The coder/serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="fileName">The unicode XML filename/path.</param>
        public static void SerializeToXml(object objectToSerialize, string fileName)
        {
            SerializeToXml(objectToSerialize, fileName, null);
        }

        /// <summary>
        /// Serializes an object to a XML file using specified, additional serialization types.
        /// </summary>
        /// <remarks>
        /// ATTENTION: The coder/serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="fileName">The unicode XML filename/path.</param>
        /// <param name="additionalSerializationTypes">A list of additional types to serialize (aside from the type of <paramref name="objectToSerialize"/>).</param>
        public static void SerializeToXml(object objectToSerialize, string fileName, IList<Type> additionalSerializationTypes)
        {
            // StreamWriter writes UTF-8 and overwrites an existing file.
            using (TextWriter textWriter = new StreamWriter(fileName))
                SerializeToXml(objectToSerialize, textWriter, additionalSerializationTypes);
        }
        /// <summary>
        /// Serializes an object to a XML file.
        /// </summary>
        /// <remarks>
        /// ATTENTION: The coder/serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <returns>A string containing the serialized object. The string represents a unicode XML file.</returns>
        public static string SerializeToXml(object objectToSerialize)
        {
            // The cast picks this overload; a bare null would be ambiguous with the file name and
            // writer overloads.
            return SerializeToXml(objectToSerialize, (IList<Type>)null);
        }

        /// <summary>
        /// Serializes an object to a XML file using specified, additional serialization types.
        /// </summary>
        /// <remarks>
        /// ATTENTION: The coder/serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="fileName">The unicode XML filename/path.</param>
        /// <param name="additionalSerializationTypes">A list of additional types to serialize (aside from the type of <paramref name="objectToSerialize"/>).</param>
        /// <returns>A string containing the serialized object. The string represents a unicode XML file.</returns>
        public static string SerializeToXml(object objectToSerialize, IList<Type> additionalSerializationTypes)
        {
            using (StringWriter stringWriter = new StringWriter())
            {
                SerializeToXml(objectToSerialize, stringWriter, additionalSerializationTypes);
                // StringWriter is UTF-16, so the XML declaration in this string says utf-16;
                // saving it as UTF-8 would mislabel it.
                return stringWriter.ToString();
            }
        }

        /// <summary>
        /// Serializes an object to a <see cref="TextWriter"/>.
        /// </summary>
        /// <remarks>
        /// ATTENTION: The coder/serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="writer">A <see cref="TextWriter"/> to write to.</param>
        public static void SerializeToXml(object objectToSerialize, TextWriter writer)
        {
            SerializeToXml(objectToSerialize, writer, null);
        }

        /// <summary>
        /// Serializes an object to a <see cref="TextWriter"/> using specified, additional serialization types.
        /// </summary>
        /// <remarks>
        /// ATTENTION: The coder/serializer formatter do mind which assembly objects to be de-/serialized is present in.
        /// So believe it or not, but if you attempt to serialize an int in one assembly and deserialize it in another,
        /// it won't work. Wont be able to cast it.
        /// 
        /// If file already exists, it will be overwritten.
        /// </remarks>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="writer">A <see cref="TextWriter"/> to write to.</param>
        /// <param name="additionalSerializationTypes">A list of additional types to serialize (aside from the type of <paramref name="objectToSerialize"/>).</param>
        public static void SerializeToXml(object objectToSerialize, TextWriter writer, IList<Type> additionalSerializationTypes)
        {
            // Uses the runtime type, which must be public with a parameterless constructor; only
            // public read/write members are written.
            Type objectType = objectToSerialize.GetType();
            // Extra types let the serializer write derived types that the declared members don't
            // name.
            XmlSerializer xmlSerializer = additionalSerializationTypes != null
                ? new XmlSerializer(objectType, additionalSerializationTypes.ToArray())
                : new XmlSerializer(objectType);

            xmlSerializer.Serialize(writer, objectToSerialize);
        }

        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a XML file.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="fileName">The file to read and deserialize.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        /// <exception cref="IOException">If the <paramref name="fileName"/> was not found.</exception>
        public static T DeserializeFromXml<T>(string fileName)
        {
            // StreamReader detects the encoding from a byte order mark and otherwise reads UTF-8.
            using (TextReader reader = new StreamReader(fileName))
                return DeserializeFromXml<T>(reader);
        }

        /// <summary>
        /// Deserializes a <typeparam name="T" /> from an in-memory string (containing XML).
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="xmlData">The XML data to deserialize.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        public static T DeserializeFromXmlString<T>(string xmlData)
        {
            using (TextReader reader = new StringReader(xmlData))
                return DeserializeFromXml<T>(reader);
        }
        /// <summary>
        /// Deserializes a <typeparam name="T" /> from a <see cref="TextReader"/>.
        /// </summary>
        /// <typeparam name="T">The type to deserialize.</typeparam>
        /// <param name="reader">A <see cref="TextReader"/> stream containing the serialized <typeparam name="T" />.</param>
        /// <returns>The deserialized <typeparam name="T" />.</returns>
        public static T DeserializeFromXml<T>(TextReader reader)
        {
            // No extra types on reading, so derived types written with extra types cannot be read
            // back through this path.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

            // The root element must match T's, otherwise InvalidOperationException is thrown.
            return (T)xmlSerializer.Deserialize(reader);
        }
        #endregion
	}
}
