/*
 * Marshals a struct of type T across a native call through an unmanaged buffer. Each GetProperty,
 * SetProperty and OnAction call frees the previous buffer, allocates a new one sized by
 * Marshal.SizeOf and passes its pointer to the supplied delegate. GetProperty lets the delegate
 * fill the buffer and reads T back, SetProperty writes the value in first, and OnAction does both.
 * The buffer stays allocated until the next call or the finalizer, and the delegates' int results
 * are ignored.
 */
using System;
using System.Runtime.InteropServices;

namespace MovieEditor
{
    public class InteractiveHelper<T> where T : new()
    {
        public IntPtr Ptr { get; private set; }
        public int Length { get; private set; }
        private bool freed;
        ~InteractiveHelper()
        {
            FreeHGlobal();
        }

        //释放内存
        private void FreeHGlobal()
        {
            if (!freed)
            {
                Marshal.FreeHGlobal(Ptr);
                Length = 0;
                freed = true;
            }
        }

        //调用格式
        //GetProperty(引擎函数)
        public T GetProperty(delegateZeroParam Func)
        {
            // On the first call Ptr is IntPtr.Zero, which FreeHGlobal accepts as a no-op; later
            // calls release the buffer from the previous call.
            FreeHGlobal();
            T g = new T();
            // The size comes from a fresh T, so T must be a type that Marshal.SizeOf accepts.
            Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(g));
            freed = false;
            Func(Ptr);
            g = (T)Marshal.PtrToStructure(Ptr, typeof(T));
            return g;
        }

        //调用格式
        //GetProperty(Param1,引擎函数)
        public T GetProperty<T1>(T1 Param, delegateOneParam<T1> Func)
        {
            FreeHGlobal();
            T g = new T();
            Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(g));
            freed = false;
            Func(Param, Ptr);
            g = (T)Marshal.PtrToStructure(Ptr, typeof(T));
            return g;
        }

        //调用格式
        //GetProperty(Param1,Param2,引擎函数)
        public T GetProperty<T1, T2>(T1 Param1, T2 Param2, delegateTwoParam<T1, T2> Func)
        {
            FreeHGlobal();
            T g = new T();
            Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(g));
            freed = false;
            Func(Param1, Param2, Ptr);
            g = (T)Marshal.PtrToStructure(Ptr, typeof(T));
            return g;
        }

        //调用格式
        //SetProperty(ref Value,引擎函数)
        public void SetProperty(ref T Param, delegateZeroParam Func)
        {
            FreeHGlobal();
            Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(Param));
            freed = false;
            Marshal.StructureToPtr(Param, Ptr, false);
            Func(Ptr);
        }

        //调用格式
        //SetProperty(ref Value,Param1,引擎函数)
        public void SetProperty<T1>(ref T Value, T1 Param, delegateOneParam<T1> Func)
        {
            FreeHGlobal();
            Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(Value));
            freed = false;
            Marshal.StructureToPtr(Value, Ptr, false);
            Func(Param, Ptr);
        }

        //调用格式
        //OnAction(ref Value,引擎函数)
        public void OnAction(ref T Value, delegateZeroParam Func)
        {
            FreeHGlobal();
            Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(Value));
            freed = false;
            Marshal.StructureToPtr(Value, Ptr, false);
            Func(Ptr);
            // Copies back whatever the native function changed, so Value holds its output after
            // the call.
            Value = (T)Marshal.PtrToStructure(Ptr, typeof(T));
        }

        public delegate int delegateZeroParam(IntPtr pValue);
        public delegate int delegateOneParam<T1>(T1 Param, IntPtr pValue);
        public delegate int delegateTwoParam<T1, T2>(T1 Param1, T2 Param2, IntPtr pValue);
    }
}
