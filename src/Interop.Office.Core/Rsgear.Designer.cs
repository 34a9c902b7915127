using Interop.Office.Core;
#region using...
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Management;
#endregion


namespace Interop.Office.Core
{
	/// <summary>
	///  此强类型的资源类用于按语言查找本地化字符串等
	///。
	/// </summary>
	// 该类是由 StronglyTypedResourceBuilder
	// 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
	// 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
	// (以 /str 作为命令选项)，或重新生成 VS 项目。
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Rsgear
	{
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Rsgear()
		{
		}
		
		/// <summary>
		///  返回此类使用的缓存的 ResourceManager 实例。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((resourceMan == null))
				{
					global::System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Interop.Office.Core.Rsgear", typeof(Rsgear).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///  使用此强类型资源类，为所有资源查找
		///  重写当前线程的 CurrentUICulture 属性。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap boltD
		{
			get
			{
				object obj = ResourceManager.GetObject("boltD", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap boltP
		{
			get
			{
				object obj = ResourceManager.GetObject("boltP", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap boltT
		{
			get
			{
				object obj = ResourceManager.GetObject("boltT", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap boltV
		{
			get
			{
				object obj = ResourceManager.GetObject("boltV", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap g1_1
		{
			get
			{
				object obj = ResourceManager.GetObject("g1_1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap g1_2
		{
			get
			{
				object obj = ResourceManager.GetObject("g1_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap g1_3
		{
			get
			{
				object obj = ResourceManager.GetObject("g1_3", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap g1_4
		{
			get
			{
				object obj = ResourceManager.GetObject("g1_4", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap g1_5left
		{
			get
			{
				object obj = ResourceManager.GetObject("g1_5left", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap g1_5Right
		{
			get
			{
				object obj = ResourceManager.GetObject("g1_5Right", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap g2_1
		{
			get
			{
				object obj = ResourceManager.GetObject("g2_1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap g2_2
		{
			get
			{
				object obj = ResourceManager.GetObject("g2_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap g2_4
		{
			get
			{
				object obj = ResourceManager.GetObject("g2_4", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap g3_1
		{
			get
			{
				object obj = ResourceManager.GetObject("g3_1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap picExternal
		{
			get
			{
				object obj = ResourceManager.GetObject("picExternal", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap PicExternalD
		{
			get
			{
				object obj = ResourceManager.GetObject("PicExternalD", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap picExternalM
		{
			get
			{
				object obj = ResourceManager.GetObject("picExternalM", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap picInteralM
		{
			get
			{
				object obj = ResourceManager.GetObject("picInteralM", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap picInternal
		{
			get
			{
				object obj = ResourceManager.GetObject("picInternal", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap picInternalD
		{
			get
			{
				object obj = ResourceManager.GetObject("picInternalD", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap picLoad
		{
			get
			{
				object obj = ResourceManager.GetObject("picLoad", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap PictureBox3
		{
			get
			{
				object obj = ResourceManager.GetObject("PictureBox3", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///  查找 System.Drawing.Bitmap 类型的本地化资源。
		/// </summary>
		internal static System.Drawing.Bitmap picWidth
		{
			get
			{
				object obj = ResourceManager.GetObject("picWidth", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}
