/*
 * Holds a read-only description of one engine: its type, family, name and the file patterns it
 * accepts. The internal constructor parses a semicolon-separated pattern string once into a list
 * of extensions. The public properties only read fields, and each extension getter returns a fresh
 * array copied from that list, so callers cannot change it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace SuperMap.Data
{
	/// <summary>
	/// 包含引擎的类型，支持数据格式和名称等信息。
	/// </summary>
	public class EngineInfo
	{
		internal EngineType m_type;
		internal EngineFamilyType m_engineFamily;
		internal string m_name;
		internal List<string> m_supportExtenstions;
		internal string m_extentions;

		internal EngineInfo(EngineType type, string extenstions, string name, EngineFamilyType engineFamily)
		{
			m_type = type;
			m_name = name;
			m_engineFamily = engineFamily;
			m_extentions = extenstions;
			// Patterns are split on ';' and stored without their '*'. For example, "*.shp;*.dbf"
			// becomes ".shp" and ".dbf". Only a lone "*.*" is kept whole, meaning every format,
			// and an empty string yields one empty entry.
			string[] parts = extenstions.Split(';');
			this.m_supportExtenstions = new List<string>();
			if (parts.Length == 1 && parts[0] == "*.*")
			{
				m_supportExtenstions.Add(parts[0]);
			}
			else
			{
				int i;
				for (i = 0; i < parts.Length; ++i)
				{
					string extension = parts[i].Replace("*", "");
					m_supportExtenstions.Add(extension);
				}
			}
		}

		/// <summary>
		/// 获取当前引擎类型支持的文件格式。若是支持所有格式，则只有一个 *.* 。
		/// </summary>
		/// <overloads>此属性已废弃，请使用 SupportExtensions 替代。</overloads>
		[Obsolete]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string[] SupportExtenstions
		{
			get
			{
				return m_supportExtenstions.ToArray();
			}
		}

		/// <summary>
		/// 获取当前引擎类型支持的文件格式。若是支持所有格式，则只有一个 *.* 。
		/// </summary>
		public string[] SupportExtensions
		{
			get
			{
				return m_supportExtenstions.ToArray();
			}
		}

		/// <summary>
		/// 引擎的类型。
		/// </summary>
		public EngineType Type
		{
			get
			{
				return m_type;
			}
		}

		/// <summary>
		/// 引擎的名称。
		/// </summary>
		public string Name
		{
			get
			{
				return m_name;
			}
		}

		/// <summary>
		/// 引擎所属引擎类型。
		/// </summary>
		public EngineFamilyType EngineFamily
		{
			get
			{
				return m_engineFamily;
			}
		}

		/// <summary>
		/// 获取 EngineInfo 对象的字符串描述。
		/// </summary>
		/// <returns>EngineInfo 对象的字符串描述</returns>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("{Type=");
			builder.Append(this.m_type);
			builder.Append(",SupportExtensions=");
			// Shows the raw pattern string given to the constructor, not the parsed extension
			// list.
			builder.Append(this.m_extentions);
			builder.Append(",Name=\"");
			builder.Append(this.m_name);
			builder.Append("\",EngineFamily=");
			builder.Append(this.m_engineFamily);
			builder.Append("}");

			return builder.ToString();
		}
	}
}
