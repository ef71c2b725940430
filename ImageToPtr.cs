using System;
using System.Drawing;
using System.Runtime.InteropServices;

/// <summary>
/// Custom marshaler of MC_OVEN_CONFIGURATION.bmpScreenSaver: the image crosses to native code
/// as a pointer-sized handle that keeps the Bitmap alive until the native data is cleaned up.
/// </summary>
public class ImageToPtr : ICustomMarshaler
{
	private static ImageToPtr clsInstance;

	public static ICustomMarshaler GetInstance(string szCookie)
	{
		if (clsInstance == null)
			clsInstance = new ImageToPtr();
		return clsInstance;
	}

	public IntPtr MarshalManagedToNative(object objManaged)
	{
		if (objManaged == null)
			return IntPtr.Zero;
		return GCHandle.ToIntPtr(GCHandle.Alloc(objManaged));
	}

	public object MarshalNativeToManaged(IntPtr pNative)
	{
		if (pNative == IntPtr.Zero)
			return null;
		return GCHandle.FromIntPtr(pNative).Target as Bitmap;
	}

	public void CleanUpNativeData(IntPtr pNative)
	{
		if (pNative != IntPtr.Zero)
			GCHandle.FromIntPtr(pNative).Free();
	}

	public void CleanUpManagedData(object objManaged)
	{
	}

	public int GetNativeDataSize()
	{
		return IntPtr.Size;
	}
}
