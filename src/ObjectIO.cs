/*
 * Writes an object array to a file with BinaryFormatter or XmlSerializer and reads it back. Binary
 * reads go through a binder that resolves only allowed types. Failures do not propagate: saves
 * show a message box, and loads return null.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;			// バイナリデータの保存に必要
using System.Runtime.Serialization.Formatters.Binary;	// バイナリデータの保存に必要
using System.Xml.Serialization;		// XmlDataの保存に必要

namespace StudyTimer
{
	/// <summary>
	/// object[]をファイルに保存するクラス <br></br>
	/// objectはバイナリまたはXMLで保存する<br></br>
	/// </summary>
	public class ObjectIO
	{
		/// <summary>
		/// 読み込み時に許可する型だけを解決するバインダー
		/// </summary>
		sealed class AllowedTypesBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// The type is looked up by its assembly-qualified name without throwing, and an
				// unresolved name is rejected like a disallowed type.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !IsAllowed(type))
				{
					throw new SerializationException("許可されていない型です: " + typeName);
				}
				return type;
			}

			static bool IsAllowed(Type type)
			{
				// Arrays are judged by their element type, and generics by every type argument and
				// then their open definition. For example, List<Point> passes because Point is an
				// allowed drawing value type and List<> is in System.Collections.Generic.
				if (type.IsArray) return IsAllowed(type.GetElementType());
				if (type.IsGenericType)
				{
					foreach (Type arg in type.GetGenericArguments())
					{
						if (!IsAllowed(arg)) return false;
					}
					type = type.GetGenericTypeDefinition();
				}
				// Any type from this program's own assembly is accepted, including the timer
				// classes.
				if (type.Assembly == typeof(ObjectIO).Assembly) return true;
				if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
					|| type == typeof(DateTime) || type == typeof(TimeSpan)) return true;
				// From the drawing assembly only Font and value types in System.Drawing, such as
				// Point, Size and Color, are accepted.
				if (type.Assembly == typeof(System.Drawing.Font).Assembly)
				{
					return type == typeof(System.Drawing.Font) || (type.IsValueType && type.Namespace == "System.Drawing");
				}
				return type.Namespace == "System.Collections" || type.Namespace == "System.Collections.Generic";
			}
		}

		/// <summary>
		/// ファイルに保存する(バイナリ形式)<br></br>
		/// </summary>
		/// <param name="fname">保存ファイル名</param>
		/// <param name="obj">保存オブジェクト</param>
		public static void Save(string fname, object[] obj)
		{
			try
			{
				// ファイルに保存する(バイナリ形式)
				BinaryFormatter f = new  BinaryFormatter();
				// FileMode.Create overwrites an existing file of that name.
				using(FileStream fs = new FileStream(fname, FileMode.Create))
				{
					f.Serialize(fs, obj);
				}
			}
			catch
			{
				MessageBox.Show("書き込みに失敗しました", Path.GetFileName(fname), MessageBoxButtons.OK);
			}
		}

		public static void XmlSave(string fname, object[] obj)
		{
			try
			{
				XmlSerializer f = new XmlSerializer(typeof(object[]));
				using(FileStream fs = new FileStream(fname, FileMode.Create))
				{
					f.Serialize(fs, obj);
				}
			}
			catch
			{
				MessageBox.Show("書き込みに失敗しました", Path.GetFileName(fname), MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// ファイルから読み込む(バイナリ形式)<br></br>
		/// 読み込み失敗時はnullを返却する
		/// </summary>
		/// <param name="fname">保存ファイル名</param>
		/// <returns></returns>
		public static object[] Load(string fname)
		{
			FileStream fs = null;

			try
			{
				// ファイルから読み込む(バイナリ形式)
				BinaryFormatter f = new  BinaryFormatter();
				f.Binder = new AllowedTypesBinder();
				fs = new FileStream(fname, FileMode.Open);
				// The cast throws if the stored root is not an object array; the catch then
				// returns null.
				object[] obj = (object[])f.Deserialize(fs);
				fs.Close();

				return obj;
			}
			catch(Exception)
			{
				// The stream is opened without a using block, so it is closed here when reading
				// fails.
				if (fs != null) fs.Close();
				return null;
			}
		}

		/// <summary>
		/// ファイルから読み込む(XML形式)<br></br>
		/// 読み込み失敗時はnullを返却する
		/// </summary>
		/// <param name="fname">保存ファイル名</param>
		/// <returns></returns>
		public static object[] XmlLoad(string fname)
		{
			XmlSerializer f = new XmlSerializer(typeof(object[]));
			object[] obj = null;

			try
			{
				using(StreamReader sr = new StreamReader(fname))
				{
					// Any failure is swallowed and obj stays null, matching the binary loader.
					obj = (object[])f.Deserialize(sr);
					sr.Close();
				}
			}
			catch
			{
			}

			return obj;
		}
	}
}
