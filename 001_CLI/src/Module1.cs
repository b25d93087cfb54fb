internal partial class Module1 {
    /// <summary>
    /// Returns true when __native_dllmain_reason is still uint.MaxValue (never set), or when
    /// __native_vcclrit_reason has been set. Otherwise it returns true only if the dllmain reason
    /// is neither 1 nor 0. For example, a dllmain reason of 1 with an unset vcclrit reason gives
    /// false, and a reason of 2 gives true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool jfc() {
        int dllMainReasonSet;
        if (__native_dllmain_reason == uint.MaxValue) {
            dllMainReasonSet = 0;
        } else {
            dllMainReasonSet = 1;
        }
        if ((byte)dllMainReasonSet == 0) {
            return true;
        }
        int vcclritReasonSet;
        if (__native_vcclrit_reason == uint.MaxValue) {
            vcclritReasonSet = 0;
        } else {
            vcclritReasonSet = 1;
        }
        if ((byte)vcclritReasonSet != 0) {
            return true;
        }
        int result;
        if ((byte)(__native_dllmain_reason == 1u ? 1 : 0) == 0 && (byte)(__native_dllmain_reason == 0u ? 1 : 0) == 0) {
            result = 1;
        } else {
            result = 0;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// Returns 0 without reading the cookie. The shape matches jfx, which also takes a cookie and
    /// returns 0.
    /// </summary>
    internal static unsafe int jfd(void* cookie) {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool jfg() {
        int result;
        // && binds tighter than ||, so this is true if jfe() holds while te is false. It is also
        // true if jff() holds while tg is false and __native_startup_state is still its default.
        if (jfe() && !te || jff() && !tg && __native_startup_state == default(__enative_startup_state)) {
            result = 1;
        } else {
            result = 0;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// jfz only does its shutdown work while su is nonzero, so clearing it disables that handler.
    /// </summary>
    internal static void jfi() {
        su = 0;
    }
    internal static void jfj() {
        // Reopening the gate that jfz closes with Interlocked.Exchange lets a later jfz call run
        // its shutdown work again.
        sk = 0;
    }
    internal static void jfk() {
        sp = false;
    }
    internal static void jfl() {
        sx = default(h.Progress.State);
    }
    internal static void jfm() {
        ss = default(h.Progress.State);
    }
    internal static void jfn() {
        ta = default(h.Progress.State);
    }
    internal static void jfo() {
        sn = default(h.Progress.State);
    }

    internal static unsafe void jfq(h.LanguageSupport* languageSupport) {
        // Stores the message in the GCHandle held by languageSupport before calling jfh, so the
        // text can be read back with jgh if the step fails.
        jgg((l*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        jfh();
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void jfu(h.LanguageSupport* languageSupport) {
        // The message is set first so it is already in place if registering jfz through kmi
        // throws.
        jgg((l*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        kmi(new System.EventHandler(jfz));
    }

    internal static void jfw() {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback, then clears te. The C runtime teardown (_cexit) and the reset of the
    /// startup state happen only if tk is set, and tk is cleared so that teardown cannot run twice.
    /// tg is cleared last, on every path.
    /// </summary>
    internal static unsafe int jfx(void* cookie) {
        _exit_callback();
        te = false;
        if (tk) {
            _cexit();
            __native_startup_state = default(__enative_startup_state);
            tk = false;
        }
        tg = false;
        return 0;
    }

    /// <summary>
    /// Runs only when su is nonzero, and only for the caller that swaps sk from 0 to 1. Later calls
    /// do nothing until jfj resets sk.
    /// </summary>
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void jfz(object source, System.EventArgs arguments) {
        if (su != 0 && System.Threading.Interlocked.Exchange(ref sk, 1) == 0) {
            // th counts users. The caller whose decrement brings it to zero also runs jfy after
            // the app exit callback. For example, with th at 2 the count drops to 1 and jfy is
            // skipped.
            bool lastReference = System.Threading.Interlocked.Decrement(ref th) == 0;
            _app_exit_callback();
            if (lastReference) {
                jfy();
            }
        }
    }

    /// <summary>
    /// Rolls back one increment of th made by jgb, running jfw and, on the last reference, jfy.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void jga(h.LanguageSupport* languageSupport, System.Exception innerException) {
        try {
            bool lastReference = System.Threading.Interlocked.Decrement(ref th) == 0;
            jfw();
            if (lastReference) {
                jfy();
            }
        } catch (System.Exception exception) {
            // The failure from the rollback is passed to kmh together with the exception that
            // caused the rollback, so neither is lost.
            kmh(innerException, exception);
        } catch {
            kmh(innerException, null);
        }
    }

    /// <summary>
    /// Records the load-failure text, takes one reference on th, then calls jfv. The reference is
    /// taken inside the finally of an empty try, so the increment and the incremented flag cannot
    /// be separated by an asynchronous abort.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void jgb(h.LanguageSupport* languageSupport) {
        bool incremented = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            jgg((l*)languageSupport, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try { } finally {
                System.Threading.Interlocked.Increment(ref th);
                incremented = true;
            }
            jfv(languageSupport);
        } catch (System.Exception exception) {
            // Only a reference that was actually taken is rolled back. kmf then receives the
            // message stored in the holder along with the exception.
            if (incremented) {
                jga(languageSupport, exception);
            }
            kmf(jgh((l*)languageSupport), exception);
        } catch {
            if (incremented) {
                jga(languageSupport, null);
            }
            kmf(jgh((l*)languageSupport), null);
        }
    }

    /// <summary>
    /// Allocates a fresh GCHandle into the holder through jge and returns the same pointer. jgd is
    /// the matching release.
    /// </summary>
    internal static unsafe h.LanguageSupport* jgc(h.LanguageSupport* languageSupport) {
        jge((l*)languageSupport);
        return languageSupport;
    }

    internal static unsafe void jgd(h.LanguageSupport* languageSupport) {
        jgf((l*)languageSupport);
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe l* jge(l* holder) {
        // The handle starts with a null target and is kept as a 32-bit value in the holder's first
        // four bytes. jgf, jgg and jgh all read it back from there.
        System.IntPtr handlePointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)holder = handlePointer.ToInt32();
        return holder;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void jgf(l* holder) {
        // The slot must still hold a handle from jge. The slot is zeroed after Free, and
        // converting a zero IntPtr back to a GCHandle throws InvalidOperationException.
        System.IntPtr handlePointer = new System.IntPtr(*(int*)holder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Free();
        *(int*)holder = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe l* jgg(l* holder, string t) {
        System.IntPtr handlePointer = new System.IntPtr(*(int*)holder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Replaces the handle's target with t. The previous target is simply dropped. The holder
        // is returned so that calls can be chained.
        handle.Target = t;
        return holder;
    }

    internal static unsafe string jgh(l* holder) {
        System.IntPtr handlePointer = new System.IntPtr(*(int*)holder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Returns null if no text has been stored since jge allocated the handle.
        return (string)handle.Target;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.am* jgk(std.am* target, std.am* source) {
        // Returns target unchanged and never reads source.
        return target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe System.ValueType jgn() {
        // When ut is nonzero it is treated as a GCHandle pointer, and the handle is rebuilt and
        // returned boxed. Otherwise the result is null.
        if (ut != null) {
            System.IntPtr handlePointer = new System.IntPtr(ut);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
        }
        return null;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool jgr() {
        int result;
        // Reports whether jgp() currently returns an object. jgs, jgt, jgu and jgv all use this as
        // their existence check.
        if (jgp() == null) {
            result = 0;
        } else {
            result = 1;
        }
        return (byte)result != 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void jgs() {
        // On first use, a new object is created, ut is cleared, the object is handed to jgo and
        // the use count uu starts from 0. Every call then adds one use. For example, two calls on
        // a fresh state leave uu at 2.
        if (!jgr()) {
            object lockObject = new object();
            ut = null;
            jgo(lockObject);
            uu = 0;
        }
        uu = uu + 1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool jgt() {
        bool entered = false;
        if (jgr()) {
            // The monitor is entered only if the object exists. The return value tells the caller
            // whether a matching jgu call is needed.
            System.Threading.Monitor.Enter(jgp());
            entered = true;
        }
        return entered;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool jgu() {
        bool exited = false;
        if (jgr()) {
            // Exits the monitor on the same object that jgt entered. If it does not exist, the
            // method reports false and does nothing.
            System.Threading.Monitor.Exit(jgp());
            exited = true;
        }
        return exited;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool jgv() {
        // Registers one use through jgs, then reports whether the object now exists. Each true
        // result is meant to be balanced by a jgw call.
        jgs();
        return jgr();
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static void jgw() {
        // Drops one use taken by jgs. The call that brings uu to zero runs jgq. For example, after
        // two jgs calls only the second jgw triggers jgq.
        uu = uu - 1;
        if (uu == 0) {
            jgq();
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m() {
        bool expected = true;
        int result = 0;
        if (jgv() == expected) {
            // The 128 bytes hold the 32 entries recorded in uq, at 4 bytes each. Begin and end
            // both point at the encoded start, so the list starts out empty.
            System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            ur = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            us = ur;
            uq = 32;
            result = 1;
        }
        // Returns 1 only when jgv succeeded and the list was allocated, otherwise 0.
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain() {
        bool expected = true;
        if (jgv() == expected) {
            System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        // Unlike _initatexit_m, this returns 1 even when jgv fails and no list is allocated.
        return 1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle jgx() {
        // The handle comes from the module that defines h.ThisModule, so jgy resolves tokens
        // against that module.
        return typeof(h.ThisModule).Module.ModuleHandle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> jgy(delegate*<void*> methodToken) {
        System.ModuleHandle moduleHandle = jgx();
        // The numeric value of the pointer is used as a metadata method token. The resolved
        // method's native entry point is returned.
        System.RuntimeMethodHandle rmh = moduleHandle.ResolveMethodHandle((int)methodToken);
        System.IntPtr functionPointer = rmh.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    /// <summary>
    /// Same as StringToLPCTSTR, but the buffer is UTF-16 and must be released with FreeLPCTWSTR.
    /// </summary>
    internal static unsafe char* StringToLPCTWSTR(string strString) {
        // Null and empty input both become "-", so the native side always receives a non-empty
        // string.
        if (string.IsNullOrEmpty(strString)) {
            strString = "-";
        }
        return (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(strString).ToPointer();
    }

    internal static unsafe void FreeLPCTWSTR(char* lpwszString) {
        // Matches StringToLPCTWSTR, which allocates with StringToHGlobalUni. Passing memory from
        // any other allocator here is not valid.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(lpwszString));
    }

    /// <summary>
    /// Zeroes the first four bytes of the item and returns it. Each of the following std.*
    /// initialisers, through jhz, does the same for its own type.
    /// </summary>
    internal static unsafe std.ht* jhb(std.ht* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.hu* jhc(std.hu* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.hv* jhd(std.hv* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.hw* jhe(std.hw* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.hx* jhf(std.hx* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.hy* jhg(std.hy* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.ia* jhh(std.ia* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.ib* jhi(std.ib* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.ic* jhj(std.ic* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.id* jhk(std.id* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.ie* jhl(std.ie* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.ig* jhm(std.ig* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.ih* jhn(std.ih* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.ii* jho(std.ii* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.ij* jhp(std.ij* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.ik* jhq(std.ik* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.il* jhr(std.il* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.im* jhs(std.im* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.io* jht(std.io* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.ip* jhu(std.ip* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.iq* jhv(std.iq* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.ir* jhw(std.ir* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.it* jhx(std.it* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.iu* jhy(std.iu* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe std.iv* jhz(std.iv* item) {
        *(int*)item = 0;
        return item;
    }

    internal static unsafe void* jia(std.fg* item, uint flags) {
        // Runs jkc on the item first. The memory itself is released only when bit 0 of flags is
        // set. For example, flags 1 cleans up and deletes, while flags 0 only cleans up. The
        // pointer is returned either way.
        jkc(item);
        if ((flags & 1) != 0) {
            delete(item);
        }
        return item;
    }

    internal static unsafe void* jib(std.es* item, uint flags) {
        // Same pattern as jia, with jku doing the cleanup.
        jku(item);
        if ((flags & 1) != 0) {
            delete(item);
        }
        return item;
    }

    internal static unsafe void* jic(std.ak* item, uint flags) {
        // Same pattern as jia, with kml doing the cleanup.
        kml(item);
        if ((flags & 1) != 0) {
            delete(item);
        }
        return item;
    }

    /// <summary>
    /// Scales the 3-component vector in place to length L. For example, (3,4,0) with L=2 has
    /// squared length 25 and scale 0.4, giving (1.2,1.6,0). It returns -1 and leaves the vector
    /// untouched when the vector is too short.
    /// </summary>
    internal static unsafe int gm_vector_set_len(double* v, double L) {
        double y = v[1];
        double x = *v;
        double z = v[2];
        double lengthSquared = x * x + y * y + z * z;
        // The limit is on the squared length, so any vector shorter than 0.001 is rejected.
        if (lengthSquared < 1e-06) {
            return -1;
        }
        double scale = L / sqrt(lengthSquared);
        *v *= scale;
        v[1] *= scale;
        v[2] *= scale;
        // Snapping applies only when normalising to unit length. A component within 1e-12 of ±1
        // becomes exactly ±1 and the other two become 0. For example, (1e-7,1,0) becomes (0,1,0).
        // The x axis is checked first, then y, then z.
        if (fabs(L - 1.0) < 1e-10) {
            if (fabs(*v) > 0.999999999999) {
                v[2] = 0.0;
                v[1] = 0.0;
                double current = *v;
                double sign = current > 0.0 ? 1.0 : -1.0;
                *v = sign;
            } else if (fabs(v[1]) > 0.999999999999) {
                v[2] = 0.0;
                *v = 0.0;
                double current = v[1];
                double sign = current > 0.0 ? 1.0 : -1.0;
                v[1] = sign;
            } else if (fabs(v[2]) > 0.999999999999) {
                v[1] = 0.0;
                *v = 0.0;
                double current = v[2];
                double sign = current > 0.0 ? 1.0 : -1.0;
                v[2] = sign;
            }
        }
        return 0;
    }

    /// <summary>
    /// Writes v = u1 × u2 one component at a time, so v must not share storage with u1 or u2. For
    /// example, (1,0,0) × (0,1,0) gives (0,0,1).
    /// </summary>
    internal static unsafe void l_crossproduct_normalized(double* u1, double* u2, double* v) {
        double u2z = u2[2];
        double u1y = u1[1];
        double u1z = u1[2];
        double u2y = u2[1];
        double crossX = u2z * u1y - u1z * u2y;
        *v = crossX;
        double u1zForY = u1[2];
        double u2x = u2[0];
        double u1x = *u1;
        double u2zForY = u2[2];
        double crossY = u1zForY * u2x - u1x * u2zForY;
        v[1] = crossY;
        double u1xForZ = *u1;
        double crossZ = u1xForZ * u2[1] - *u2 * u1[1];
        v[2] = crossZ;
        double y = v[1];
        double x = *v;
        double z = v[2];
        double lengthSquared = x * x + y * y + z * z;
        // If the squared length is below 1e-8 (length under 0.0001, as with parallel or zero
        // inputs), v keeps the raw, unnormalised cross product.
        if (!(lengthSquared < 1e-08)) {
            double length = sqrt(lengthSquared);
            double normalX = *v / length;
            *v = normalX;
            double normalY = v[1] / length;
            v[1] = normalY;
            double normalZ = v[2] / length;
            v[2] = normalZ;
            // As in gm_vector_set_len, a result within 1e-12 of an axis snaps exactly onto it.
            // Only the first matching case, in the order +x, −x, +y, −y, +z, −z, is applied.
            if (normalX > 0.999999999999) {
                v[2] = 0.0;
                v[1] = 0.0;
                *v = 1.0;
            } else if (normalX < -0.999999999999) {
                v[2] = 0.0;
                v[1] = 0.0;
                *v = -1.0;
            } else if (normalY > 0.999999999999) {
                v[2] = 0.0;
                *v = 0.0;
                v[1] = 1.0;
            } else if (normalY < -0.999999999999) {
                v[2] = 0.0;
                *v = 0.0;
                v[1] = -1.0;
            } else if (normalZ > 0.999999999999) {
                v[1] = 0.0;
                *v = 0.0;
                v[2] = 1.0;
            } else if (normalZ < -0.999999999999) {
                v[1] = 0.0;
                *v = 0.0;
                v[2] = -1.0;
            }
        }
    }

    internal static unsafe void gm_vector_normalcopy(double* dest, double* sour) {
        *dest = *sour;
        dest[1] = sour[1];
        dest[2] = sour[2];
        // The return code is ignored, so a near-zero source leaves dest holding an unscaled copy.
        gm_vector_set_len(dest, 1.0);
    }

    /// <summary>
    /// Each output direction is either a unit copy of the given axis or the cross product of the
    /// other two: X = Y × Z, Y = Z × X, Z = X × Y. The cross products use the caller's raw inputs,
    /// so at most one input may be null. For example, X=(1,0,0), Y=(0,1,0) with Z null gives Zdir
    /// (0,0,1).
    /// </summary>
    internal static unsafe void gm_cs_check_axis(double* vXax, double* vYax, double* vZax, double* vXdir, double* vYdir, double* vZdir) {
        if (vXax == null) {
            l_crossproduct_normalized(vYax, vZax, vXdir);
        } else {
            gm_vector_normalcopy(vXdir, vXax);
        }
        if (vYax == null) {
            l_crossproduct_normalized(vZax, vXax, vYdir);
        } else {
            gm_vector_normalcopy(vYdir, vYax);
        }
        if (vZax == null) {
            l_crossproduct_normalized(vXax, vYax, vZdir);
        } else {
            gm_vector_normalcopy(vZdir, vZax);
        }
    }

    internal static unsafe void jiw(g.kl* cs, int k, int i) {
        // Each row is 32 bytes, i.e. four doubles, so row r starts at double 4r. For example, k=1
        // and i=3 swaps doubles 4–7 with 12–15. Swapping a row with itself leaves it unchanged.
        double* rowK = (double*)((byte*)cs + k * 32);
        double temp = rowK[0];
        double* rowI = (double*)((byte*)cs + i * 32);
        rowK[0] = rowI[0];
        rowI[0] = temp;
        temp = rowK[1];
        rowK[1] = rowI[1];
        rowI[1] = temp;
        temp = rowK[2];
        rowK[2] = rowI[2];
        rowI[2] = temp;
        temp = rowK[3];
        rowK[3] = rowI[3];
        rowI[3] = temp;
    }

    internal static unsafe void jix(g.kl* cs, int i, double coeff) {
        // Scales all four doubles of row i, which start at double 4i, by coeff.
        double* row = (double*)((byte*)cs + i * 32);
        row[0] *= coeff;
        row[1] *= coeff;
        row[2] *= coeff;
        row[3] *= coeff;
    }

    internal static unsafe void gm_cs_multiply(g.km* M1, g.km* M2, g.kl* Mres) {
        // Mres is zeroed before any input is read, so it must not overlap M1 or M2. Every entry
        // result[4r+c] is the sum over n of left[4r+n]·right[4n+c], the row-major product M1·M2.
        // With M1 as the identity, Mres equals M2.
        memset(Mres, 0, 128u);
        double* left = (double*)M1;
        double* right = (double*)M2;
        double* result = (double*)Mres;
        result[0] = left[0] * right[0] + left[1] * right[4] + left[2] * right[8] + left[3] * right[12];
        result[4] = left[5] * right[4] + left[4] * right[0] + left[6] * right[8] + right[12] * left[7];
        result[8] = left[9] * right[4] + left[8] * right[0] + right[8] * left[10] + left[11] * right[12];
        result[12] = right[0] * left[12] + left[13] * right[4] + left[14] * right[8] + left[15] * right[12];
        result[1] = left[0] * right[1] + right[5] * left[1] + right[9] * left[2] + right[13] * left[3];
        result[5] = left[5] * right[5] + left[4] * right[1] + left[6] * right[9] + right[13] * left[7];
        result[9] = left[9] * right[5] + left[8] * right[1] + right[9] * left[10] + right[13] * left[11];
        result[13] = right[5] * left[13] + right[1] * left[12] + right[9] * left[14] + right[13] * left[15];
        result[2] = left[0] * right[2] + right[6] * left[1] + right[10] * left[2] + right[14] * left[3];
        result[6] = left[5] * right[6] + left[4] * right[2] + left[6] * right[10] + right[14] * left[7];
        result[10] = left[9] * right[6] + left[8] * right[2] + right[10] * left[10] + right[14] * left[11];
        result[14] = right[6] * left[13] + right[2] * left[12] + right[10] * left[14] + right[14] * left[15];
        result[3] = left[0] * right[3] + right[7] * left[1] + right[11] * left[2] + right[15] * left[3];
        result[7] = left[5] * right[7] + left[4] * right[3] + left[6] * right[11] + right[15] * left[7];
        result[11] = left[9] * right[7] + left[8] * right[3] + right[11] * left[10] + right[15] * left[11];
        result[15] = right[7] * left[13] + right[3] * left[12] + right[11] * left[14] + right[15] * left[15];
    }

    /// <summary>
    /// Leaves both pointers untouched.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place) {
    }

    internal static unsafe sbyte* jja(std.dj._Node* _Pnode) {
        // Address of the byte at offset 20 in the node. jjb gives offset 21, which jjm treats as
        // the stop marker when it is nonzero.
        return (sbyte*)_Pnode + 20;
    }

    internal static unsafe sbyte* jjb(std.dj._Node* _Pnode) {
        return (sbyte*)_Pnode + 21;
    }

    internal static unsafe std.dj._Node** jjc(std.dj._Node* _Pnode) {
        // The node's pointer fields are 4 bytes each, at offsets 0, 4 and 8, and are read by jjc,
        // jjd and jje respectively.
        return (std.dj._Node**)_Pnode;
    }

    internal static unsafe std.dj._Node** jjd(std.dj._Node* _Pnode) {
        return (std.dj._Node**)((uint)(uint*)_Pnode + 4);
    }

    internal static unsafe std.dj._Node** jje(std.dj._Node* _Pnode) {
        return (std.dj._Node**)((uint)(uint*)_Pnode + 8);
    }

    /// <summary>
    /// Deletes every node reached from _Rootnode. It recurses into the subtree at offset 8 and
    /// walks the chain at offset 0 iteratively. It stops at the first node whose byte at offset 21
    /// is nonzero, and that node is not deleted. tree is only passed along.
    /// </summary>
    internal static unsafe void jjm(std.dm* tree, std.dj._Node* _Rootnode) {
        std.dj._Node* node = _Rootnode;
        if (*((sbyte*)_Rootnode + 21) == 0) {
            do {
                jjm(tree, *jje(node));
                node = *jjc(node);
                delete(_Rootnode);
                _Rootnode = node;
            } while (*jjb(node) == 0);
        }
    }

    internal static unsafe std.dj._Node** jjr(std.dm* tree) {
        // Reads the 32-bit value at offset 24 of tree as a node address, and returns the address
        // of the field 4 bytes into that node.
        return (std.dj._Node**)(*(uint*)((uint)(uint*)tree + 24) + 4);
    }

    internal static unsafe void jka(std.fy* vector) {
        // Frees the buffer at offset 12 if there is one, then zeroes the three fields at offsets
        // 12, 16 and 20. A second call therefore finds no buffer and frees nothing.
        uint buffer = *(uint*)((uint)(uint*)vector + 12);
        if (buffer != 0U) {
            delete(buffer);
        }
        *((uint*)vector + 3) = 0U;
        *(uint*)((uint)(uint*)vector + 16) = 0U;
        *(uint*)((uint)(uint*)vector + 20) = 0U;
    }

    internal static unsafe std.gc* jkd(std.fg* vector, std.gc* iterator) {
        // The iterator is built from the field at offset 12, the start of the storage, and tied to
        // the vector as its container. jke uses offset 16, the end of the used range.
        jmt(iterator, *(int*)((uint)(uint*)vector + 12), (std._Container_base_aux*)vector);
        return iterator;
    }

    internal static unsafe std.gc* jke(std.fg* vector, std.gc* iterator) {
        jmt(iterator, *(int*)((uint)(uint*)vector + 16), (std._Container_base_aux*)vector);
        return iterator;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool jkf(std.fg* vector, uint _Capacity) {
        *((uint*)vector + 3) = 0U;
        *(uint*)((uint)(uint*)vector + 16) = 0U;
        *(uint*)((uint)(uint*)vector + 20) = 0U;
        // The three fields are cleared first, so a zero capacity returns false with an empty
        // vector and no buffer.
        if (_Capacity == 0U) {
            return false;
        }
        // 1073741823 is the largest count whose size of 4 bytes per entry still fits in 32 bits:
        // 1073741823·4 = 4294967292, while one more entry overflows.
        if (1073741823U < _Capacity) {
            jkh();
        }
        // Begin and last both point at the new storage, so the vector starts empty. The
        // end-of-capacity field is storage + 4·capacity. For example, capacity 8 at address 4096
        // gives 4096, 4096 and 4128.
        Native.IfcRootEntity** storage = (Native.IfcRootEntity**)joi(_Capacity, 0);
        *(uint*)((uint)(uint*)vector + 12) = (uint)storage;
        *(uint*)((uint)(uint*)vector + 16) = (uint)storage;
        *(uint*)((uint)(uint*)vector + 20) = (_Capacity << 2) + (uint)storage;
        return true;
    }

    internal static unsafe void jkg(std.fg* vector) {
        // Same release as jka: frees the buffer at offset 12 if one exists, then zeroes offsets
        // 12, 16 and 20.
        uint buffer = *(uint*)((uint)(uint*)vector + 12);
        if (buffer != 0U) {
            delete(buffer);
        }
        *((uint*)vector + 3) = 0U;
        *(uint*)((uint)(uint*)vector + 16) = 0U;
        *(uint*)((uint)(uint*)vector + 20) = 0U;
    }

    internal static unsafe std.gk* jkm(std.ev* vector, std.gk* iterator) {
        // Same as jkd for this vector type, using jmz and the start field at offset 12. jkn uses
        // the end of the used range at offset 16.
        jmz(iterator, *(int*)((uint)(uint*)vector + 12), (std._Container_base_aux*)vector);
        return iterator;
    }

    internal static unsafe std.gk* jkn(std.ev* vector, std.gk* iterator) {
        jmz(iterator, *(int*)((uint)(uint*)vector + 16), (std._Container_base_aux*)vector);
        return iterator;
    }
}
