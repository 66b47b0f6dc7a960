/*
 * Declares the numeric codes shared with the parent process and the payload types sent back to it.
 * The codes are the exit codes returned by Main, the commands received in WParam, and the task
 * kinds placed in the message header; each is sent as its plain number. StreamedGraphicalAsset
 * turns a product's graphical asset into a local file under the temp path, either from inline
 * base64 data when constructed or through an HTTP GET in Download, and records any HTTP failure.
 * It and the two switch types are serialized to JSON through their public getters by Container.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Web.Script.Serialization;
using System.Net;

/// <summary>
/// Returned as the process exit code from Main; every error is negative, and None (0) means
/// success.
/// </summary>
enum ermCiCErrors
{
	None = 0,
	MinError = -100,
	// problem with command line  
	Args = -101,
	PosType = -102,
	NoControl = -103,
	NoProcess = -104, // problem getting parent process
	NoHandle = -105,	// can't find class we were expecting
	// Don't use below this line
	MaxError = -106,
}

/// <summary>
/// BrowseProducts and Resize carry a window handle in LParam; every other command carries a pointer
/// to ANSI JSON text.
/// </summary>
enum ermCommandMessage
{
    GraphicalAssets = 0,
    ProductInfo = 1,
    BrowseProducts = 2,
    Resize = 3,
    GetProducts = 4,
    GetSwitchableCatalogues = 5,
}

/// <summary>
/// The numbering is not contiguous; each value is written as-is into trmCicMessageData.fMessage.
/// </summary>
enum ermTaskMessage
{
	StartUp = 0,
	AddProduct = 1,
	GotGraphicalAsset = 4,
    AddProductOnDrag = 6,
    ShowBrowser = 7,
	GotChangedProducts = 8,
    Userlogged = 9,
    ReplaceProduct = 10,
    GotSwitchedCatalogues = 11
}

namespace Zensania.CIC.PCS
{
	/// <summary>
	/// Sequential layout makes the header two consecutive 4-byte ints, the enum first and the
	/// length second, when marshalled by StructureToPtr.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	struct trmCicMessageData
	{
		public ermTaskMessage fMessage;
		public int fLength;
	}

	class StreamedGraphicalAsset
	{
		private string fSessionId;
		private string fProductName;
		private string fItemType;
		/// <summary>
		/// Full local file path: the temp path followed by the file name taken from ShapeUrl.
		/// </summary>
		private string fAxis;
		private string fUrl;
		private HttpStatusCode fErrorCode;
		private string fErrorDescription;
        private bool fShapeInline;
        private string fAssetCode;

        public StreamedGraphicalAsset(Product product, GraphicalAsset asset, string tempPath)
		{
			fItemType = asset.ItemType;
            fUrl = asset.ShapeUrl;
            fSessionId = product.SessionId;
            fProductName = product.Code;
            // For example, a temp path of "C:\tmp\" and a ShapeUrl ending in "/shape.bin" give
            // "C:\tmp\shape.bin".
            fAxis = tempPath + Path.GetFileName(asset.ShapeUrl);
			fErrorCode = 0;
			fErrorDescription = string.Empty;
			// Inline base64 data is written at once and overwrites any existing file; Download
			// then skips the network for this asset.
			if (!string.IsNullOrEmpty(asset.Shape64))
			{
				var shapeData = Convert.FromBase64String(asset.Shape64);
				File.WriteAllBytes(fAxis, shapeData);
				fShapeInline = true;
			}
            // Starts empty; StreamGraphicalAssets sets it only on the first asset of a batch.
            fAssetCode = "";
		}

		/// <summary>
		/// Returns true for inline assets and whenever a response is received. A WebException
		/// returns false and stores the response's status and description, or InternalServerError
		/// with the exception message when there is no response. Exceptions of any other type
		/// propagate to the caller.
		/// </summary>
		public bool Download()
		{
			HttpWebRequest request = null;
			HttpWebResponse response = null;
			bool downloaded = false;
            if (!fShapeInline)
            {
                try
                {
                    request = (HttpWebRequest)WebRequest.Create(fUrl);
                    request.KeepAlive = false;
                    // HTTP/1.0 with KeepAlive off means each asset uses its own connection.
                    request.ProtocolVersion = HttpVersion.Version10;
                    response = (HttpWebResponse)request.GetResponse();
                    downloaded = true;
                }
                catch (WebException ex)
                {
                    if (ex.Response != null)
                    {
                        fErrorCode = ((HttpWebResponse)ex.Response).StatusCode;
                        fErrorDescription = ((HttpWebResponse)ex.Response).StatusDescription;
                        ex.Response.Close();
                    }
                    else
                    {
                        fErrorCode = HttpStatusCode.InternalServerError;
                        fErrorDescription = ex.Message;
                    }
                }

                // If the file already exists, the body is not read and the existing file is kept,
                // yet the method still reports true.
                if (downloaded && request != null && response != null && !File.Exists(fAxis))
                {
                    using (Stream s = response.GetResponseStream())
                    {
                        // ContentLength is -1 when the server sends no length; ReadFullStream then
                        // starts with a 32768-byte buffer.
                        long len = response.ContentLength;
                        var data = ReadFullStream(s, len);
                        using (FileStream fs = new FileStream(fAxis, FileMode.CreateNew))
                        {
                            fs.Write(data, 0, data.Length);
                        }
                    }
                }
            }
            else
            {
                downloaded = true;
            }

			if (response != null)
			{
				response.Close();
			}
			return downloaded;
		}

		public string SessionId
		{
			get
			{
				return fSessionId;
			}
		}

		public string ProductName
		{
			get
			{
				return fProductName;
			}
		}

		public string ItemType
		{
			get
			{
				return fItemType;
			}
		}

		public string Axis
		{
			get
			{
				return fAxis;
			}
		}

		public string URL
		{
			get
			{
				return fUrl;
			}
		}

        public string AssetCode
        {
            get
            {
                return fAssetCode;
            }
            set
            {
                fAssetCode = value;
            }
        }
		public HttpStatusCode ErrorCode
		{
			get
			{
				return fErrorCode;
			}
		}

		public string ErrorDescription
		{
			get
			{
				return fErrorDescription;
			}
		}

		/// <summary>
		/// Cloning this function from StackOverflow because WebRequest doesn't expose the length of the
		/// request created, and it appears to take into account the content-length header when calculating
		/// the length value of the stream.
		/// http://stackoverflow.com/questions/1032431/is-this-the-correct-way-to-to-binary-read-a-system-net-httpwebresponse-strea
		/// </summary>
		private byte[] ReadFullStream(Stream stream, long length)
		{
			// The buffer starts at the expected length. When it fills, one extra byte is read to
			// check for more data: end of stream returns the buffer as it is, otherwise its size
			// doubles. For example, length 1000 with a 1500-byte body fills 1000 bytes, the probe
			// succeeds, the buffer grows to 2000, reading stops at 1500, and a 1500-byte copy is
			// returned.
			byte[] buffer = new byte[length > 0 ? length : 32768];
			int offset = 0;
			int nread;
			while ((nread = stream.Read(buffer, offset, buffer.Length - offset)) > 0)
			{
				offset += nread;
				if (offset == buffer.Length)
				{
					int nextbyte = stream.ReadByte();
					if (nextbyte < 0)
					{
						return buffer;
					}
					byte[] buffer2 = new byte[buffer.Length * 2];
					Array.Copy(buffer, buffer2, buffer.Length);
					buffer2[offset] = (byte)nextbyte;
					buffer = buffer2;
					offset++;
				}
			}
			byte[] ret = new byte[offset];
			Array.Copy(buffer, ret, offset);
			return ret;
		}

	}

    /// <summary>
    /// To is null when the switch status came with no target items.
    /// </summary>
    [Serializable]
	public class ProductSwitch
	{
		private Product fFrom;
		private SwitchStatus fStatus;
		private Product fTo;
		public ProductSwitch(Product from, SwitchStatus status, Product to)
		{
			fFrom = from;
			fStatus = status;
			fTo = to;
        }

		public Product From
		{
			get
			{
				return fFrom;
			}
		}

		public SwitchStatus Status
		{
			get
			{
				return fStatus;
			}
		}

		public Product To
		{
			get
			{
				return fTo;
			}
		}
	}

    /// <summary>
    /// Same shape as ProductSwitch, but for catalogue versions.
    /// </summary>
    [Serializable]
    public class CatalogueSwitch
    {
        private CatalogVersion fFrom;
        private SwitchStatus fStatus;
        private CatalogVersion fTo;
        public CatalogueSwitch(CatalogVersion from, SwitchStatus status, CatalogVersion to)
        {
            fFrom = from;
            fStatus = status;
            fTo = to;
        }

        public CatalogVersion From
        {
            get
            {
                return fFrom;
            }
        }

        public SwitchStatus Status
        {
            get
            {
                return fStatus;
            }
        }

        public CatalogVersion To
        {
            get
            {
                return fTo;
            }
        }
    }
}
