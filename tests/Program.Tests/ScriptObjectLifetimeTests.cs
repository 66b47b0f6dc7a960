using System;
using Fusion.Scripting;
using Xunit;

// The tests count the engine stand-in's live blocks and open windows, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    public unsafe class ScriptObjectLifetimeTests
    {
        /// <summary>
        /// Exposes Image's protected constructor, which wraps an existing native image.
        /// </summary>
        private class SharedImage : Image
        {
            public SharedImage(CssImage* scriptObj) : base(scriptObj) { }
        }

        /// <summary>Wrappers that earlier tests left undisposed free their blocks now, not while a test counts.</summary>
        private static void LetFinalizersFinish()
        {
            // The second Collect reclaims objects whose finalizers have just run.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        [Fact]
        public void PublicConstructorsCreateAndDisposeReleases()
        {
            Func<IDisposable>[] makers =
            {
                () => new FusionSystem(), () => new ResourceStrings(), () => new PrefList(), () => new Image(),
                () => new ImageConversion(), () => new Attachments(), () => new GenDataBlock(), () => new PointsFactor(),
                () => new TradeRetailFactor(), () => new AutoPlanTheme(), () => new BlockClearingSystem(), () => new UnitParameter(),
            };
            LetFinalizersFinish();
            int before = Module1.LiveBlockCount;
            foreach (Func<IDisposable> make in makers)
            {
                IDisposable wrapper = make();
                // Each wrapper makes exactly one block, and Dispose frees it.
                Assert.Equal(before + 1, Module1.LiveBlockCount);
                wrapper.Dispose();
                Assert.Equal(before, Module1.LiveBlockCount);
                // A second Dispose must leave the count unchanged, so releasing is done only once.
                wrapper.Dispose();
                Assert.Equal(before, Module1.LiveBlockCount);
            }
        }

        [Fact]
        public void ProtectedConstructorSharesTheObject()
        {
            LetFinalizersFinish();
            int before = Module1.LiveBlockCount;
            Image owner = new Image();
            SharedImage shared = new SharedImage(owner.GetScriptObj());
            owner.Dispose();
            // The block outlives its first wrapper, so the shared wrapper holds its own reference
            // and frees the block on its Dispose.
            Assert.Equal(before + 1, Module1.LiveBlockCount);
            shared.Dispose();
            Assert.Equal(before, Module1.LiveBlockCount);
        }

        [Fact]
        public void DisposedManagerLetsItsSubscribersGo()
        {
            CssImage* native = CssImage.CreateInstance();
            Manager manager = new Manager(IntPtr.Zero, UserFoldersMode.LegacyFolders);
            Image parent = new Image(manager, native);
            CssImage* childNative = CssImage.CreateInstance();
            // The child is subscribed to its parent wrapper rather than to the manager.
            Image child = new Image(parent, childNative);

            // a wrapper made again for an object whose first wrapper was disposed
            CssImage* againNative = CssImage.CreateInstance(), dependantNative = CssImage.CreateInstance();
            // The first wrapper for againNative is disposed before the second is made, so the
            // second has to subscribe again.
            new Image(manager, againNative).Dispose();
            Image again = new Image(manager, againNative);
            ObjectDimensions dimensions = new ObjectDimensions();
            Image dependant = new Image(dimensions, dependantNative);

            // Disposing the manager clears every wrapper subscribed to it, including the child
            // through its parent; disposing dimensions clears the dependant.
            manager.Dispose();
            dimensions.Dispose();

            // Pointers cannot be generic type arguments, so null is checked with Assert.True
            // rather than Assert.Null.
            Assert.True(again.GetScriptObj() == null);
            Assert.True(dependant.GetScriptObj() == null);
            Assert.True(parent.GetScriptObj() == null);
            Assert.True(child.GetScriptObj() == null);
            // Subscribed wrappers take no reference, so the objects are still the engine's.
            Assert.Equal(1, ((CssObject*)native)->fRefCount);
            // The natives were created by CreateInstance, so the test releases each of them once
            // itself.
            Module1.ReleaseScriptObject((CssObject*)native);
            Module1.ReleaseScriptObject((CssObject*)childNative);
            Module1.ReleaseScriptObject((CssObject*)againNative);
            Module1.ReleaseScriptObject((CssObject*)dependantNative);
        }
    }
}
