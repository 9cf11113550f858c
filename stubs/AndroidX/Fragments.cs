// Stand-in of AndroidX Activity/Fragment/AppCompat activities: fragments added by transactions follow their activity's lifecycle on the Android host stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace AndroidX.Core.App
{
    public partial class ComponentActivity : Android.App.Activity
    {
        public ComponentActivity() { }
        protected ComponentActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.Activity
{
    public partial class ComponentActivity : AndroidX.Core.App.ComponentActivity
    {
        public ComponentActivity() { }
        protected ComponentActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.Fragment.App
{
    /// <summary>An activity holding fragments: its lifecycle moves its fragments along.</summary>
    public partial class FragmentActivity : AndroidX.Activity.ComponentActivity
    {
        FragmentManager fragments;
        internal readonly Dictionary<int, Fragment> ResultTargets = new Dictionary<int, Fragment>();
        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public FragmentManager SupportFragmentManager => fragments ??= new FragmentManager(this, null);
        internal Fragment.State HostState { get; private set; } = Fragment.State.Created;
        void Move(Fragment.State s) { HostState = s; fragments?.MoveAll(s); }
        protected override void OnCreate(Bundle savedInstanceState) { base.OnCreate(savedInstanceState); HostState = Fragment.State.Created; }
        protected override void OnStart() { base.OnStart(); Move(Fragment.State.Started); }
        protected override void OnResume() { base.OnResume(); Move(Fragment.State.Resumed); }
        protected override void OnPause() { Move(Fragment.State.Started); base.OnPause(); }
        // A stopped activity's fragments stop but keep their views (as AndroidX's ACTIVITY_CREATED).
        protected override void OnStop() { Move(Fragment.State.ViewCreated); base.OnStop(); }
        protected override void OnDestroy() { Move(Fragment.State.None); base.OnDestroy(); }
        public override void OnBackPressed()
        {
            if (fragments != null && fragments.BackStackEntryCount > 0) { fragments.PopBackStack(); return; }
            base.OnBackPressed();
        }
        public override void OnLowMemory() { base.OnLowMemory(); foreach (var f in fragments?.Fragments ?? new List<Fragment>()) f.OnLowMemory(); }
        internal override void DispatchCreateOptionsMenu(IMenu menu) { foreach (var f in (fragments?.Fragments ?? new List<Fragment>()).Where(f => f.HasOptionsMenu)) f.OnCreateOptionsMenu(menu, MenuInflater); }
        internal override void DispatchPrepareOptionsMenu(IMenu menu) { foreach (var f in (fragments?.Fragments ?? new List<Fragment>()).Where(f => f.HasOptionsMenu)) f.OnPrepareOptionsMenu(menu); }
        internal override bool OnMenuItemSelectedByHost(IMenuItem item)
            => base.OnMenuItemSelectedByHost(item) || (fragments?.Fragments ?? new List<Fragment>()).Where(f => f.HasOptionsMenu).Any(f => f.OnOptionsItemSelected(item));
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) => DispatchFragmentResult(requestCode, resultCode, data);
        internal override bool DispatchFragmentResult(int requestCode, Result resultCode, Intent data)
        {
            if (!ResultTargets.TryGetValue(requestCode, out var f)) return false;
            ResultTargets.Remove(requestCode);
            f.OnActivityResult(requestCode, (int)resultCode, data);
            return true;
        }
    }

    public sealed partial class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        readonly Fragment parent;
        internal readonly List<Fragment> Added = new List<Fragment>();
        readonly List<BackStackRecord> backStack = new List<BackStackRecord>();
        internal FragmentManager(FragmentActivity activity, Fragment parent) { this.activity = activity; this.parent = parent; }
        public IList<Fragment> Fragments => Added.ToList();
        public int BackStackEntryCount => backStack.Count;
        public event EventHandler BackStackChanged;
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentByTag(string tag) => Added.LastOrDefault(f => f.Tag == tag);
        public Fragment FindFragmentById(int id) => Added.LastOrDefault(f => f.Id == id);
        public IBackStackEntry GetBackStackEntryAt(int index) => backStack[index];
        /// <summary>
        /// This always returns true, unlike AndroidX, where the result says whether any pending
        /// transactions were executed.
        /// </summary>
        public bool ExecutePendingTransactions() { AndroidHost.Drain(); return true; }
        public void PopBackStack() => AndroidHost.Run(() => PopBackStackImmediate());
        /// <summary>
        /// The flags argument is ignored, and the entry with the given name is popped as well,
        /// unlike AndroidX, where that entry stays unless POP_BACK_STACK_INCLUSIVE is passed.
        /// </summary>
        public void PopBackStack(string name, int flags) => AndroidHost.Run(() => { while (backStack.Count > 0) { var top = backStack.Last(); PopBackStackImmediate(); if (top.Name == name) break; } });
        public bool PopBackStackImmediate()
        {
            if (backStack.Count == 0) return false;
            var r = backStack.Last();
            backStack.RemoveAt(backStack.Count - 1);
            for (int i = r.Ops.Count - 1; i >= 0; i--)
            {
                var op = r.Ops[i];
                if (op.Kind == OpKind.Remove) { foreach (var f in op.Removed) AddNow(f, f.ContainerId, f.Tag); }
                else { RemoveNow(op.Fragment); foreach (var f in op.Removed) AddNow(f, f.ContainerId, f.Tag); }
            }
            BackStackChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        internal enum OpKind { Add, Replace, Remove }
        internal sealed class Op { public OpKind Kind; public Fragment Fragment; public int Container; public string Tag; public List<Fragment> Removed = new List<Fragment>(); }
        /// <summary>
        /// Every entry reports an Id of 0, unlike AndroidX, where each back stack entry has its own
        /// identifier.
        /// </summary>
        sealed class BackStackRecord : Java.Lang.Object, IBackStackEntry { public string Name { get; set; } public List<Op> Ops; public int Id => 0; }

        internal void Execute(List<Op> ops, bool addToBackStack, string name)
        {
            foreach (var op in ops)
            {
                switch (op.Kind)
                {
                    case OpKind.Add: AddNow(op.Fragment, op.Container, op.Tag); break;
                    case OpKind.Remove: op.Removed.Add(op.Fragment); RemoveNow(op.Fragment); break;
                    case OpKind.Replace:
                        foreach (var old in Added.Where(f => f.ContainerId == op.Container && f != op.Fragment).ToList()) { op.Removed.Add(old); RemoveNow(old); }
                        AddNow(op.Fragment, op.Container, op.Tag);
                        break;
                }
            }
            if (addToBackStack) { backStack.Add(new BackStackRecord { Name = name, Ops = ops }); BackStackChanged?.Invoke(this, EventArgs.Empty); }
        }

        FragmentActivity Host => activity ?? parent?.Activity;
        View ContainerRoot => parent != null ? parent.View : activity?.Window.DecorView;
        Fragment.State Target => parent != null ? parent.CurrentState : activity?.HostState ?? Fragment.State.None;

        void AddNow(Fragment f, int container, string tag)
        {
            if (Added.Contains(f)) return;
            f.Manager = this; f.ContainerId = container; f.Tag = tag ?? f.Tag; f.Id = container;
            Added.Add(f);
            f.Attach(Host);
            f.MoveTo(Fragment.State.Created, ContainerRoot?.FindViewById(container) as ViewGroup);
            f.MoveTo(Target, null);
        }
        void RemoveNow(Fragment f)
        {
            if (!Added.Remove(f)) return;
            f.MoveTo(Fragment.State.None, null);
            f.Manager = null;
        }
        internal void MoveAll(Fragment.State s) { foreach (var f in Added.ToList()) f.MoveTo(s, null); }

        public interface IBackStackEntry { string Name { get; } int Id { get; } }
    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<FragmentManager.Op> ops = new List<FragmentManager.Op>();
        bool toBackStack; string backStackName; bool committed;
        internal FragmentTransaction(FragmentManager m) { manager = m; }
        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { ops.Add(new FragmentManager.Op { Kind = FragmentManager.OpKind.Add, Fragment = fragment, Container = containerViewId, Tag = tag }); return this; }
        public FragmentTransaction Add(Fragment fragment, string tag) => Add(0, fragment, tag);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { ops.Add(new FragmentManager.Op { Kind = FragmentManager.OpKind.Replace, Fragment = fragment, Container = containerViewId, Tag = tag }); return this; }
        public FragmentTransaction Remove(Fragment fragment) { ops.Add(new FragmentManager.Op { Kind = FragmentManager.OpKind.Remove, Fragment = fragment }); return this; }
        public FragmentTransaction AddToBackStack(string name) { toBackStack = true; backStackName = name; return this; }
        /// <summary>
        /// These setters ignore their arguments and record no animation or transition, unlike
        /// AndroidX, which applies them when the transaction runs.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
        public FragmentTransaction SetTransition(int transit) => this;
        /// <summary>Runs the transaction on the UI thread after the current action (as Android posts it).</summary>
        public int Commit()
        {
            if (committed) throw new Java.Lang.IllegalStateException("commit already called");
            committed = true;
            AndroidHost.Run(() => manager.Execute(ops, toBackStack, backStackName));
            // This returns 0 in every case, unlike AndroidX, which returns the back stack entry's
            // identifier after AddToBackStack and a negative number otherwise.
            return 0;
        }
        public int CommitAllowingStateLoss() => Commit();
        /// <summary>
        /// Unlike AndroidX, this does not throw when the transaction was already committed or when
        /// AddToBackStack was called. Any back stack request is silently dropped.
        /// </summary>
        public void CommitNow() { committed = true; manager.Execute(ops, false, null); }
        public void CommitNowAllowingStateLoss() => CommitNow();
    }

    public partial class Fragment : Java.Lang.Object
    {
        internal enum State { None = 0, Attached = 1, Created = 2, ViewCreated = 3, Started = 4, Resumed = 5 }
        internal State CurrentState = State.None;
        internal FragmentManager Manager;
        internal int ContainerId;
        FragmentManager children;
        ViewGroup container;
        public Fragment() { }
        protected Fragment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }

        public FragmentActivity Activity { get; private set; }
        public Context Context => Activity;
        /// <summary>
        /// A fragment with no activity falls back to the application's resources here, unlike
        /// AndroidX, where Resources goes through RequireContext and throws IllegalStateException.
        /// </summary>
        public Resources Resources => (Activity as Context ?? Application.Context).Resources;
        public Bundle Arguments { get; set; }
        public bool HasOptionsMenu { get; set; }
        public void SetHasOptionsMenu(bool hasMenu) { HasOptionsMenu = hasMenu; if (Activity != null) Activity.InvalidateOptionsMenu(); }
        public bool RetainInstance { get; set; }
        public bool IsAdded => Manager != null && CurrentState >= State.Created;
        public bool IsDetached { get; private set; }
        public bool IsRemoving => Manager == null && CurrentState != State.None;
        public bool IsResumed => CurrentState == State.Resumed;
        public bool IsVisible => IsAdded && View != null && View.Visibility == ViewStates.Visible;
        public bool IsHidden { get; private set; }
        public View View { get; private set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public FragmentManager FragmentManager => Manager;
        public FragmentManager ParentFragmentManager => Manager;
        public FragmentManager ChildFragmentManager => children ??= new FragmentManager(null, this);
        public LayoutInflater LayoutInflater => Activity?.LayoutInflater;
        public FragmentActivity RequireActivity() => Activity ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached to an activity.");
        public Context RequireContext() => RequireActivity();
        public string GetString(int resId) => Resources.GetString(resId);

        public virtual void OnAttach(Context context) { }
        public virtual void OnAttach(Android.App.Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnViewStateRestored(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnLowMemory() { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        public void StartActivity(Intent intent) => RequireActivity().StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            var a = RequireActivity();
            a.ResultTargets[requestCode] = this;
            a.StartActivityForResult(intent, requestCode);
        }

        internal void Attach(FragmentActivity activity) { Activity = activity; IsDetached = false; }

        internal virtual void MoveTo(State target, ViewGroup into)
        {
            if (into != null) container = into;
            while (CurrentState < target)
            {
                switch (CurrentState)
                {
                    case State.None: OnAttach((Context)Activity); OnAttach(Activity); CurrentState = State.Attached; break;
                    case State.Attached: OnCreate(null); CurrentState = State.Created; break;
                    case State.Created:
                        View = CreateView(container);
                        if (View != null) OnViewCreated(View, null);
                        OnActivityCreated(null); OnViewStateRestored(null);
                        CurrentState = State.ViewCreated; break;
                    case State.ViewCreated: OnStart(); CurrentState = State.Started; children?.MoveAll(State.Started); break;
                    case State.Started: OnResume(); CurrentState = State.Resumed; children?.MoveAll(State.Resumed); break;
                }
            }
            while (CurrentState > target && CurrentState > State.None)
            {
                switch (CurrentState)
                {
                    case State.Resumed: children?.MoveAll(State.Started); OnPause(); CurrentState = State.Started; break;
                    case State.Started: children?.MoveAll(State.ViewCreated); OnStop(); CurrentState = State.ViewCreated; break;
                    case State.ViewCreated:
                        if (target > State.Created) { CurrentState = State.Created; break; }
                        children?.MoveAll(State.None);
                        OnDestroyView(); DestroyView(); CurrentState = State.Created; break;
                    case State.Created:
                        if (target >= State.Created) return;
                        OnDestroy(); CurrentState = State.Attached; break;
                    case State.Attached: OnDetach(); IsDetached = true; CurrentState = State.None; break;
                }
            }
        }
        internal virtual View CreateView(ViewGroup into)
        {
            var v = OnCreateView(Activity.LayoutInflater, into, null);
            if (v != null && into != null && v.Parent == null) into.AddView(v);
            return v;
        }
        internal virtual void DestroyView()
        {
            if (View?.Parent is ViewGroup g) g.RemoveView(View);
            View = null;
        }
        public override string ToString() => GetType().Name + "{" + Tag + "}";
    }

    /// <summary>A fragment shown in a dialog (recorded in AndroidHost.Dialogs).</summary>
    public partial class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
    {
        public const int StyleNormal = 0, StyleNoTitle = 1, StyleNoFrame = 2, StyleNoInput = 3;
        public DialogFragment() { }
        public Dialog Dialog { get; private set; }
        public bool ShowsDialog { get; set; } = true;
        public bool Cancelable { get; set; } = true;
        public int Theme { get; private set; }
        /// <summary>
        /// The style argument is ignored and only the theme is kept, unlike AndroidX, which also
        /// applies the style, for example StyleNoTitle.
        /// </summary>
        public void SetStyle(int style, int theme) => Theme = theme;
        public void SetStyle(DialogFragmentStyle style, int theme) => Theme = theme;
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity, Theme);
        public virtual void OnCancel(IDialogInterface dialog) { }
        public virtual void OnDismiss(IDialogInterface dialog) { if (Manager != null) DismissInternal(); }
        public void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();
        public int Show(FragmentTransaction transaction, string tag) => transaction.Add(this, tag).Commit();
        public void ShowNow(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).CommitNow();
        public virtual void Dismiss() => DismissInternal();
        public void DismissAllowingStateLoss() => DismissInternal();
        void DismissInternal()
        {
            var m = Manager;
            if (Dialog != null && Dialog.IsShowing) Dialog.Dismiss();
            m?.BeginTransaction().Remove(this).CommitNow();
        }
        internal override View CreateView(ViewGroup into)
        {
            if (!ShowsDialog) return base.CreateView(into);
            Dialog = OnCreateDialog(null);
            Dialog.SetCancelable(Cancelable);
            var v = OnCreateView(Activity.LayoutInflater, null, null);
            if (v != null) Dialog.SetContentView(v);
            Dialog.CancelEvent += (s, e) => OnCancel(Dialog);
            Dialog.DismissEvent += (s, e) => OnDismiss(Dialog);
            return v;
        }
        internal override void MoveTo(State target, ViewGroup into)
        {
            var before = CurrentState;
            base.MoveTo(target, into);
            if (Dialog != null && before < State.Started && CurrentState >= State.Started) Dialog.Show();
            if (Dialog != null && before >= State.Started && CurrentState < State.Started && CurrentState > State.None) Dialog.Hide();
        }
        internal override void DestroyView()
        {
            if (Dialog != null && Dialog.IsShowing) Dialog.Dismiss();
            base.DestroyView();
        }
    }
}
