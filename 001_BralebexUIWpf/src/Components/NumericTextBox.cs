/*
 * Restricts a WPF TextBox to a small numeric grammar: an optional leading '-', ASCII digits and at
 * most one '.' or ','. AllowNegative and AllowDecimal gate the sign and the separator. A binding
 * placed on Text stays there when it is OneWayToSource, or when it is a single Binding that
 * updates on lost focus or explicitly. Any other binding is moved onto the private BoundText
 * property, and Text is refreshed from BoundText. While the box has focus, an editing session
 * turns display text such as grouped, currency or parenthesised numbers into a canonical buffer
 * that uses '.', and pushes complete values to the proxy in the binding's culture; losing focus
 * commits and redisplays. Snapshots of the binding source detect a source swap mid-edit and rebase
 * the buffer, and a set of guard flags stops the change handlers from reacting to the control's
 * own writes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Bralebex.UI.Wpf.Components
{
    /// <summary>
    /// Text box restricted to numeric input. One-way-to-source bindings and single bindings that
    /// update on lost focus or explicitly stay on Text. Other bindings are moved to a hidden proxy
    /// property so the control owns display/edit formatting while editing.
    /// ClearNumericBinding restores the visible text unchanged.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        /// <summary>
        /// Defaults to false. When false, IsPartialNumber rejects any leading '-', and
        /// ApplyEditingRestrictions rejects display values that convert to a negative number, so
        /// "(5)" or "-5" can neither be typed nor pasted.
        /// </summary>
        public static readonly DependencyProperty AllowNegativeProperty =
            DependencyProperty.Register(
                nameof(AllowNegative),
                typeof(bool),
                typeof(NumericTextBox),
                new PropertyMetadata(false));

        /// <summary>
        /// Defaults to false. When false, every '.' or ',' is rejected while typing. During display
        /// conversion a fraction made only of zeros is dropped ("12.00" becomes "12"), and any
        /// other fraction makes the conversion fail.
        /// </summary>
        public static readonly DependencyProperty AllowDecimalProperty =
            DependencyProperty.Register(
                nameof(AllowDecimal),
                typeof(bool),
                typeof(NumericTextBox),
                new PropertyMetadata(false));

        /// <summary>
        /// Hidden proxy that receives redirected bindings. It binds two-way by default with a
        /// LostFocus default trigger, null is coerced to an empty string, and every change is
        /// routed to HandleBoundTextChanged. Animation of it is prohibited.
        /// </summary>
        private static readonly DependencyProperty BoundTextProperty =
            DependencyProperty.Register(
                nameof(BoundText),
                typeof(string),
                typeof(NumericTextBox),
                new FrameworkPropertyMetadata(
                    string.Empty,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnBoundTextChanged,
                    CoerceBoundText,
                    isAnimationProhibited: true,
                    UpdateSourceTrigger.LostFocus));

        static NumericTextBox()
        {
            // Points the default style key at this type, so WPF looks up a default style keyed to
            // NumericTextBox rather than the TextBox one.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(NumericTextBox),
                new FrameworkPropertyMetadata(typeof(NumericTextBox)));
        }

        /// <summary>
        /// True while the control itself moves, clears or installs bindings. EnsureBindingProxy,
        /// ScheduleEnsureBindingProxy, HandleBoundTextChanged and OnTextChanged return early while
        /// it is set, so intermediate values written during a redirect are not treated as user or
        /// source changes.
        /// </summary>
        private bool _redirectingBinding;
        /// <summary>
        /// Ensures at most one deferred EnsureBindingProxy is queued on the dispatcher at a time.
        /// </summary>
        private bool _redirectScheduled;
        /// <summary>
        /// True when the binding lives on BoundText and Text only shows a synchronized copy of it.
        /// It is false when the binding is on Text or when there is no binding.
        /// </summary>
        private bool _bindingRedirected;
        /// <summary>
        /// True when the binding stays on Text in OneWayToSource mode. Visible text is then not
        /// rewritten on commit, and typed or pasted separators are mapped to the binding culture
        /// instead.
        /// </summary>
        private bool _directOneWayToSource;
        /// <summary>
        /// Keeps ScheduleUndoHistoryClear from queuing more than one deferred undo clear.
        /// </summary>
        private bool _undoClearScheduled;
        /// <summary>
        /// Set while RebaseEditingBufferFromCurrentSource runs, so that BoundText changes caused by
        /// the rebase are not handled a second time.
        /// </summary>
        private bool _rebasingForSourceChange;
        /// <summary>
        /// Set while the control writes Text itself (sync, restore, commit, reformat), so
        /// OnTextChanged does not validate or push those writes.
        /// </summary>
        private bool _syncingTextFromBound;
        /// <summary>
        /// Set while PushEditingTextToBound writes BoundText, so HandleBoundTextChanged does not
        /// treat the echo as a source change.
        /// </summary>
        private bool _syncingBoundFromText;
        /// <summary>
        /// True from the first focus or edit gesture until lost focus. A session is not started
        /// while IsReadOnly is true.
        /// </summary>
        private bool _isEditing;
        /// <summary>
        /// When true, the current text is not editable in place; typed characters, Back/Delete,
        /// Cut, Paste, Undo and Redo are rejected unless a whole-value replacement is allowed.
        /// </summary>
        private bool _editingBlocked;
        /// <summary>
        /// Only meaningful while _editingBlocked is true: the blocked value may still be replaced
        /// as a whole, by typing a number, by deleting, cutting or pasting over a full selection.
        /// </summary>
        private bool _wholeValueReplacementAllowed;
        /// <summary>
        /// Becomes true once an accepted text change happens in the current session. It gates the
        /// commit on lost focus and UpdateNumericSource, and decides whether a BoundText change
        /// overwrites the buffer or triggers a rebase.
        /// </summary>
        private bool _userEditedThisSession;
        /// <summary>
        /// The unbound text shown when the session started. OnLostFocus puts it back if nothing was
        /// edited, which undoes the display-to-editing reformatting. It stays null whenever a
        /// binding exists.
        /// </summary>
        private string _unboundDisplayBeforeEdit;
        /// <summary>
        /// The last text accepted during editing. Rejected changes are rolled back to it, and it
        /// starts as the prepared text of each session.
        /// </summary>
        private string _lastValidEditingText = string.Empty;
        /// <summary>
        /// Identity of the binding source taken when the session (or a rebase) started; a differing
        /// snapshot later means the DataContext or source changed under the edit.
        /// </summary>
        private BindingSourceSnapshot _editingSourceSnapshot;

        /// <summary>
        /// Registers the clipboard and command hooks that validate paste, drag-copy and
        /// cut/undo/redo. Loaded runs EnsureBindingProxy once bindings declared in markup have been
        /// applied.
        /// </summary>
        public NumericTextBox()
        {
            DataObject.AddPastingHandler(this, OnPasting);
            DataObject.AddCopyingHandler(this, OnCopying);
            CommandManager.AddPreviewExecutedHandler(this, OnPreviewExecuted);
            Loaded += OnLoaded;
        }

        public bool AllowNegative
        {
            get => (bool)GetValue(AllowNegativeProperty);
            set => SetValue(AllowNegativeProperty, value);
        }

        public bool AllowDecimal
        {
            get => (bool)GetValue(AllowDecimalProperty);
            set => SetValue(AllowDecimalProperty, value);
        }

        /// <summary>
        /// The setter uses SetCurrentValue, so assigning BoundText keeps the binding on it instead
        /// of replacing it with a local value.
        /// </summary>
        private string BoundText
        {
            get => (string)GetValue(BoundTextProperty);
            set => SetCurrentValue(BoundTextProperty, value);
        }

        /// <summary>
        /// Returns the binding wherever it currently lives, checking Text first, so callers see one
        /// binding whether or not it has been redirected.
        /// </summary>
        public BindingBase GetNumericBinding() =>
            BindingOperations.GetBindingBase(this, TextProperty) ?? BindingOperations.GetBindingBase(this, BoundTextProperty);

        /// <summary>
        /// Detaches the numeric binding from both properties and returns the control to the unbound
        /// state. _redirectingBinding mutes the change handlers for the duration, and the display
        /// text is captured before any clearing.
        /// </summary>
        public void ClearNumericBinding()
        {
            string displayText = Text ?? string.Empty;
            _redirectingBinding = true;

            try
            {
                BindingOperations.ClearBinding(this, TextProperty);
                BindingOperations.ClearBinding(this, BoundTextProperty);
                // ClearBinding also removes the local value, so Text would fall back to its
                // default; writing the captured text back keeps the display, and BoundText is
                // emptied because nothing feeds it any more.
                SetValue(TextProperty, displayText);
                SetValue(BoundTextProperty, string.Empty);

                _bindingRedirected = false;
                _directOneWayToSource = false;
                ResetEditingBlock();
                _userEditedThisSession = false;
                // If a session is in progress, the current text becomes the unbound baseline that
                // OnLostFocus restores when nothing is edited afterwards.
                _unboundDisplayBeforeEdit = _isEditing ? displayText : null;
                _lastValidEditingText = displayText;
                _editingSourceSnapshot = null;
            }
            finally
            {
                _redirectingBinding = false;
            }
        }

        /// <summary>
        /// Applies a binding either directly to Text or, when the control must own formatting,
        /// to the hidden proxy property.
        /// </summary>
        public BindingExpressionBase SetNumericBinding(BindingBase binding)
        {
            // A null binding throws before any state is touched; otherwise ClearNumericBinding
            // runs first, so both properties start unbound.
            if (binding == null) throw new ArgumentNullException(nameof(binding));

            // Always run the common cleanup/state reset before establishing either path.
            ClearNumericBinding();

            // Direct path, for OneWayToSource bindings and LostFocus, Default or Explicit single
            // Bindings: the binding goes on Text and no proxy is used.
            if (ShouldKeepBindingOnText(binding))
            {
                BindingExpressionBase textExpression = BindingOperations.SetBinding(this, TextProperty, binding);
                _bindingRedirected = false;
                // Records whether typed separators must be mapped to the culture and whether
                // commit normalization is skipped.
                _directOneWayToSource = IsPureOneWayToSource(binding);
                ResetEditingBlock();
                _userEditedThisSession = false;
                _unboundDisplayBeforeEdit = null;
                _editingSourceSnapshot = null;

                // When focus is already in the box, the newly bound text is prepared for editing
                // at once and becomes the rollback target, so the session continues against the
                // new value.
                if (_isEditing && !IsReadOnly)
                {
                    PrepareTextForEditingClearingUndoIfChanged();
                    _lastValidEditingText = Text ?? string.Empty;
                }

                return textExpression;
            }

            // Redirect path. The text captured here seeds the proxy, so the display does not
            // flicker to empty between clearing and binding.
            string originalText = Text ?? string.Empty;
            _redirectingBinding = true;

            try
            {
                // Keep the now-unbound TextBox's display unchanged while the hidden
                // proxy is established and synchronized.
                SetValue(BoundTextProperty, originalText);

                // BindingOperations.SetBinding replaces the seeded local value with the source
                // value. HandleBoundTextChanged is muted by _redirectingBinding, so
                // SyncTextFromBound below copies the result explicitly.
                BindingExpressionBase proxyExpression = BindingOperations.SetBinding(this, BoundTextProperty, binding);

                _bindingRedirected = true;
                _directOneWayToSource = false;
                ResetEditingBlock();
                _userEditedThisSession = false;
                _unboundDisplayBeforeEdit = null;
                // Because _redirectingBinding is set, SyncTextFromBound skips its Text-binding
                // check and copies BoundText into Text directly.
                SyncTextFromBound();

                if (_isEditing && !IsReadOnly)
                {
                    PrepareTextForEditingClearingUndoIfChanged();
                    _lastValidEditingText = Text ?? string.Empty;
                    // A snapshot is taken only in an active session, so later source swaps can be
                    // detected against this binding.
                    _editingSourceSnapshot = CaptureBindingSourceSnapshot();
                }
                else
                {
                    _editingSourceSnapshot = null;
                }

                return proxyExpression;
            }
            finally
            {
                _redirectingBinding = false;
            }
        }

        /// <summary>
        /// Returns the live expression from Text when it has one, otherwise the one from the proxy;
        /// UpdateNumericSource, UpdateNumericTarget and culture lookup all go through it.
        /// </summary>
        public BindingExpressionBase GetNumericBindingExpression() =>
            BindingOperations.GetBindingExpressionBase(this, TextProperty) ?? BindingOperations.GetBindingExpressionBase(this, BoundTextProperty);

        /// <summary>
        /// Hides the base method and applies only to calls made through a NumericTextBox reference.
        /// For Text it returns a BindingExpression on Text if there is one. If Text holds a binding
        /// that has no BindingExpression (a MultiBinding or PriorityBinding), it returns null.
        /// Otherwise it returns the proxy's BindingExpression, so code asking for Text's expression
        /// reaches a redirected binding.
        /// </summary>
        public new BindingExpression GetBindingExpression(DependencyProperty dp)
        {
            if (dp == TextProperty)
            {
                BindingExpression editingExpression = base.GetBindingExpression(TextProperty);
                if (editingExpression != null) return editingExpression;

                if (BindingOperations.GetBindingBase(this, TextProperty) != null)
                    return null;

                return BindingOperations.GetBindingExpression(this, BoundTextProperty);
            }

            return base.GetBindingExpression(dp);
        }

        /// <summary>
        /// Pushes the value to the source. If the source changed mid-edit, the buffer is rebased
        /// from the new source and nothing is pushed, so the old edits are not written into another
        /// object. User edits are committed first (normalized, and proxied when redirected), then
        /// UpdateSource runs.
        /// </summary>
        public void UpdateNumericSource()
        {
            EnsureBindingProxy();
            if (EnsureEditingSourceStillCurrent()) return;
            BindingExpressionBase expression = GetNumericBindingExpression();
            if (expression == null) return;

            if (!IsReadOnly && !_directOneWayToSource && _isEditing && _userEditedThisSession)
            {
                if (_bindingRedirected) CommitEditingBuffer(normalizeVisibleText: true);
                else CommitDirectTextBindingBuffer();
            }

            expression.UpdateSource();
        }

        /// <summary>
        /// Pulls the source value into the control and discards the session's edit state. A
        /// redirected display is resynced, and an active session is re-prepared with a new rollback
        /// target and snapshot.
        /// </summary>
        public void UpdateNumericTarget()
        {
            EnsureBindingProxy();
            BindingExpressionBase expression = GetNumericBindingExpression();
            if (expression == null) return;

            expression.UpdateTarget();
            _userEditedThisSession = false;
            ResetEditingBlock();

            if (_bindingRedirected) SyncTextFromBound();

            if (_isEditing && !IsReadOnly)
            {
                PrepareTextForEditingClearingUndoIfChanged();
                _lastValidEditingText = Text ?? string.Empty;
                _editingSourceSnapshot = CaptureBindingSourceSnapshot();
            }
        }

        /// <summary>
        /// Rechecks the binding placement whenever the template is applied, because a binding may
        /// have been set on Text before this point.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            EnsureBindingProxy();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            EnsureBindingProxy();
        }

        /// <summary>
        /// Moves a binding on Text that must not stay there onto the proxy, or tears down a proxy
        /// when the binding on Text is direct. It does nothing while a redirect is already running,
        /// and it first notices a proxy binding cleared from outside.
        /// </summary>
        private void EnsureBindingProxy()
        {
            if (_redirectingBinding) return;

            RecoverClearedProxyStateIfNeeded();

            BindingBase textBinding = BindingOperations.GetBindingBase(this, TextProperty);
            // With no binding on Text, nothing is moved; a binding still on BoundText remains in
            // place, and only the OneWayToSource flag is cleared.
            if (textBinding == null)
            {
                _directOneWayToSource = false;
                return;
            }

            // A direct binding now sits on Text. If a proxy existed before (flag set or a binding
            // on BoundText), that proxy is removed so two bindings do not feed the display.
            if (ShouldKeepBindingOnText(textBinding))
            {
                bool hadProxy = _bindingRedirected || BindingOperations.GetBindingBase(this, BoundTextProperty) != null;
                _directOneWayToSource = IsPureOneWayToSource(textBinding);

                if (!hadProxy) return;

                _redirectingBinding = true;
                try
                {
                    BindingOperations.ClearBinding(this, BoundTextProperty);
                    SetValue(BoundTextProperty, string.Empty);
                    _bindingRedirected = false;
                    ResetEditingBlock();
                    _userEditedThisSession = false;
                    _unboundDisplayBeforeEdit = null;
                    _editingSourceSnapshot = null;

                    if (_isEditing && !IsReadOnly)
                    {
                        PrepareTextForEditingClearingUndoIfChanged();
                        _lastValidEditingText = Text ?? string.Empty;
                    }
                }
                finally
                {
                    _redirectingBinding = false;
                }

                return;
            }

            // Redirect case. The current display is captured so it can be written back as a local
            // value after ClearBinding resets Text.
            _directOneWayToSource = false;

            string currentText = Text ?? string.Empty;
            _redirectingBinding = true;

            try
            {
                BindingOperations.ClearBinding(this, TextProperty);
                SetValue(TextProperty, currentText);

                BindingOperations.ClearBinding(this, BoundTextProperty);
                // Seeding BoundText with the display text, while handlers are muted, means the
                // proxy starts equal to what is shown; SetBinding then replaces it with the source
                // value.
                SetValue(BoundTextProperty, currentText);

                BindingOperations.SetBinding(this, BoundTextProperty, textBinding);

                _bindingRedirected = true;
                ResetEditingBlock();
                _userEditedThisSession = false;
                _unboundDisplayBeforeEdit = null;

                // Copies the now-bound value into Text. The editing preparation that follows
                // converts it to the editing form when focus is already in the box.
                SyncTextFromBound();

                if (_isEditing && !IsReadOnly)
                {
                    PrepareTextForEditingClearingUndoIfChanged();
                    _lastValidEditingText = Text ?? string.Empty;
                    _editingSourceSnapshot = CaptureBindingSourceSnapshot();
                }
            }
            finally
            {
                _redirectingBinding = false;
            }
        }

        /// <summary>
        /// Only a Binding or a MultiBinding can count; a PriorityBinding is never treated as
        /// OneWayToSource, whatever its children use.
        /// </summary>
        private static bool IsPureOneWayToSource(BindingBase binding)
        {
            return
                (binding is Binding singleBinding && singleBinding.Mode == BindingMode.OneWayToSource) ||
                (binding is MultiBinding multiBinding && multiBinding.Mode == BindingMode.OneWayToSource);
        }

        /// <summary>
        /// Decides where a binding lives. OneWayToSource stays on Text, and a Default trigger is
        /// treated as LostFocus. For example, a Binding with PropertyChanged is redirected, a
        /// Binding with Explicit stays, and any MultiBinding or PriorityBinding that is not
        /// OneWayToSource is redirected.
        /// </summary>
        private static bool ShouldKeepBindingOnText(BindingBase binding)
        {
            if (IsPureOneWayToSource(binding)) return true;

            // Single bindings that update on lost focus or explicitly stay on Text; the editing
            // buffer is committed before their source is updated.
            if (binding is not Binding singleBinding)
                return false;

            UpdateSourceTrigger trigger = singleBinding.UpdateSourceTrigger == UpdateSourceTrigger.Default
                ? UpdateSourceTrigger.LostFocus
                : singleBinding.UpdateSourceTrigger;

            return trigger == UpdateSourceTrigger.LostFocus
                || trigger == UpdateSourceTrigger.Explicit;
        }

        /// <summary>
        /// True only when Text holds a binding that belongs there; a binding on Text still awaiting
        /// redirection returns false.
        /// </summary>
        private bool HasDirectTextBinding()
        {
            BindingBase textBinding = BindingOperations.GetBindingBase(this, TextProperty);
            return textBinding != null && ShouldKeepBindingOnText(textBinding);
        }

        /// <summary>
        /// Clears both blocking flags. The editing-preparation and rebase paths call this before
        /// recomputing whether the current text is editable.
        /// </summary>
        private void ResetEditingBlock()
        {
            _editingBlocked = false;
            _wholeValueReplacementAllowed = false;
        }

        /// <summary>
        /// Used by the prepare methods. Percent or per-mille text passes false (fully blocked); a
        /// recognized display number that cannot become an editing buffer passes true.
        /// </summary>
        private void BlockEditing(bool allowWholeValueReplacement)
        {
            _editingBlocked = true;
            _wholeValueReplacementAllowed = allowWholeValueReplacement;
        }

        /// <summary>
        /// True when the selection covers all text; an empty text with the caret at 0 also counts.
        /// </summary>
        private bool IsWholeTextSelected()
        {
            string text = Text ?? string.Empty;
            return SelectionStart == 0 && SelectionLength == text.Length;
        }

        /// <summary>
        /// Typing into a blocked value is allowed only when whole replacement is permitted and the
        /// typed text is itself a partial number; the caller then selects all so the insertion
        /// replaces everything.
        /// </summary>
        private bool CanReplaceBlockedValueWith(string replacement)
        {
            if (!_editingBlocked || !_wholeValueReplacementAllowed) return false;
            return IsPartialNumber(replacement ?? string.Empty);
        }

        /// <summary>
        /// Only lifts the block; the caller decides how the replacement happens (SelectAll before
        /// insertion, or letting the default delete/cut/paste run over the full selection).
        /// </summary>
        private void BeginWholeValueReplacement()
        {
            ResetEditingBlock();
        }

        /// <summary>
        /// In OneWayToSource mode the typed text is sent as-is, so a typed '.' or ',' becomes the
        /// culture's own separator when that separator is '.' or ','. For example, with a ','
        /// culture a typed '.' is inserted as ','. Other cultures leave the key unchanged.
        /// </summary>
        private string NormalizeDirectOneWayToSourceInsertion(string insertion)
        {
            if (!AllowDecimal || (insertion != "." && insertion != ",")) return insertion;

            string decimalSeparator = GetBindingInputCulture().NumberFormat.NumberDecimalSeparator;
            return decimalSeparator == "." || decimalSeparator == "," ? decimalSeparator : insertion;
        }

        /// <summary>
        /// Detects that a redirected binding was cleared from outside: the flag says redirected,
        /// yet neither property has a binding. The control is then reset to unbound, and the
        /// current text becomes the baseline and rollback text.
        /// </summary>
        private void RecoverClearedProxyStateIfNeeded()
        {
            if (!_bindingRedirected)
                return;

            if (BindingOperations.GetBindingBase(this, TextProperty) != null)
                return;

            if (BindingOperations.GetBindingBase(this, BoundTextProperty) != null)
                return;

            _bindingRedirected = false;
            ResetEditingBlock();
            _userEditedThisSession = false;
            _unboundDisplayBeforeEdit = _isEditing ? (Text ?? string.Empty) : null;
            _lastValidEditingText = Text ?? string.Empty;
            _editingSourceSnapshot = null;
        }

        /// <summary>
        /// Defers EnsureBindingProxy to DataBind priority. It is used when a redirect is needed
        /// from inside a change handler, and it returns at once while a redirect is running or one
        /// is already queued.
        /// </summary>
        private void ScheduleEnsureBindingProxy()
        {
            if (_redirectScheduled || _redirectingBinding) return;

            _redirectScheduled = true;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                _redirectScheduled = false;
                EnsureBindingProxy();
            }), System.Windows.Threading.DispatcherPriority.DataBind);
        }

        /// <summary>
        /// Null becomes an empty string, so readers of BoundText see a string even when the source
        /// yields null.
        /// </summary>
        private static object CoerceBoundText(DependencyObject d, object value)
        {
            return value ?? string.Empty;
        }

        private static void OnBoundTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((NumericTextBox)d).HandleBoundTextChanged();
        }

        /// <summary>
        /// Reacts to a proxy change from the source. The order matters: a binding on Text is handed
        /// to the redirect logic, a source swap during user edits rebases, outside editing the
        /// value is simply shown, and in an untouched session the value is adopted and re-prepared.
        /// A change arriving after the user has edited the same source is ignored, so typing is not
        /// overwritten.
        /// </summary>
        private void HandleBoundTextChanged()
        {
            if (_redirectingBinding || _syncingBoundFromText || _rebasingForSourceChange) return;

            // If Text carries a binding, BoundText is not the display source; only a binding that
            // should be redirected triggers a deferred move.
            BindingBase textBinding = BindingOperations.GetBindingBase(this, TextProperty);
            if (textBinding != null)
            {
                if (!ShouldKeepBindingOnText(textBinding))
                    ScheduleEnsureBindingProxy();

                return;
            }

            if (_isEditing && _userEditedThisSession && HasEditingSourceChanged())
            {
                RebaseEditingBufferFromCurrentSource();
                return;
            }

            if (!_isEditing || IsReadOnly)
            {
                SyncTextFromBound();
                return;
            }

            // No user edits yet, so the new source value replaces the buffer, is converted to
            // editing form, and becomes the new rollback text and snapshot.
            if (!_userEditedThisSession)
            {
                ResetEditingBlock();
                SyncTextFromBound();
                PrepareTextForEditingClearingUndoIfChanged();
                _lastValidEditingText = Text ?? string.Empty;
                _editingSourceSnapshot = CaptureBindingSourceSnapshot();
            }
        }

        /// <summary>
        /// Copies BoundText into Text and clears undo history. Outside a redirect, a binding on
        /// Text means BoundText must not drive the display, so the method returns, queuing a
        /// redirect when needed. Equal text returns early, so undo is not cleared without a change.
        /// </summary>
        private void SyncTextFromBound()
        {
            if (_syncingTextFromBound) return;

            if (!_redirectingBinding)
            {
                BindingBase textBinding = BindingOperations.GetBindingBase(this, TextProperty);
                if (textBinding != null)
                {
                    if (!ShouldKeepBindingOnText(textBinding))
                        ScheduleEnsureBindingProxy();

                    return;
                }
            }

            string newText = BoundText ?? string.Empty;
            if (string.Equals(Text ?? string.Empty, newText, StringComparison.Ordinal)) return;

            // The flag mutes OnTextChanged, so this write is neither validated nor pushed back to
            // BoundText.
            _syncingTextFromBound = true;
            try
            {
                SetCurrentValue(TextProperty, newText);
            }
            finally
            {
                _syncingTextFromBound = false;
            }

            // Undo must not bring back text that came from a previous source value.
            ClearUndoHistory();
        }

        /// <summary>
        /// Records the proxy binding's current source identity as a flat list of parts. It returns
        /// null when the binding is not redirected or the proxy has no expression.
        /// </summary>
        private BindingSourceSnapshot CaptureBindingSourceSnapshot()
        {
            if (!_bindingRedirected) return null;

            BindingExpressionBase expression = BindingOperations.GetBindingExpressionBase(this, BoundTextProperty);
            if (expression == null) return null;

            List<SourceIdentityPart> parts = new List<SourceIdentityPart>();
            AddSourceIdentityParts(expression, parts);
            return new BindingSourceSnapshot(parts.ToArray());
        }

        /// <summary>
        /// Flattens an expression tree in a fixed order. A BindingExpression contributes its data
        /// item, resolved source and resolved property name; a PriorityBindingExpression
        /// contributes its active child, or itself when none is active; a MultiBindingExpression
        /// contributes itself and then each child in order. Anything else contributes only its own
        /// reference.
        /// </summary>
        private static void AddSourceIdentityParts(BindingExpressionBase expression, List<SourceIdentityPart> parts)
        {
            if (expression is BindingExpression bindingExpression)
            {
                parts.Add(new SourceIdentityPart(
                    bindingExpression,
                    bindingExpression.DataItem,
                    bindingExpression.ResolvedSource,
                    bindingExpression.ResolvedSourcePropertyName));
                return;
            }

            if (expression is PriorityBindingExpression priorityExpression)
            {
                if (priorityExpression.ActiveBindingExpression != null)
                    AddSourceIdentityParts(priorityExpression.ActiveBindingExpression, parts);
                else
                    parts.Add(new SourceIdentityPart(priorityExpression, null, null, null));

                return;
            }

            if (expression is MultiBindingExpression multiExpression)
            {
                parts.Add(new SourceIdentityPart(multiExpression, null, null, null));
                foreach (BindingExpressionBase child in multiExpression.BindingExpressions)
                    AddSourceIdentityParts(child, parts);

                return;
            }

            parts.Add(new SourceIdentityPart(expression, null, null, null));
        }

        /// <summary>
        /// Compares the session snapshot with a fresh one. If the snapshot was null and the binding
        /// now resolves, the two differ and this returns true; for example, switching DataContext
        /// to another view model changes DataItem.
        /// </summary>
        private bool HasEditingSourceChanged()
        {
            if (!_isEditing || !_bindingRedirected) return false;

            BindingSourceSnapshot current = CaptureBindingSourceSnapshot();
            return !AreSameBindingSources(_editingSourceSnapshot, current);
        }

        /// <summary>
        /// Returns true when a rebase happened; input handlers use that to cancel the gesture that
        /// noticed the change.
        /// </summary>
        private bool EnsureEditingSourceStillCurrent()
        {
            if (!HasEditingSourceChanged()) return false;

            RebaseEditingBufferFromCurrentSource(refreshTarget: true);
            return true;
        }

        /// <summary>
        /// Discards the user's buffer and reloads from the current source. With refreshTarget,
        /// UpdateTarget first pulls the value, which is needed when the identity change is noticed
        /// before BoundText has been refreshed. The guard flag keeps the resulting BoundText change
        /// from re-entering through HandleBoundTextChanged.
        /// </summary>
        private void RebaseEditingBufferFromCurrentSource(bool refreshTarget = false)
        {
            if (_rebasingForSourceChange) return;

            _rebasingForSourceChange = true;
            try
            {
                _userEditedThisSession = false;
                ResetEditingBlock();

                if (refreshTarget)
                    BindingOperations.GetBindingExpressionBase(this, BoundTextProperty)?.UpdateTarget();

                SyncTextFromBound();

                if (_isEditing && !IsReadOnly)
                {
                    PrepareTextForEditingClearingUndoIfChanged();
                    _lastValidEditingText = Text ?? string.Empty;
                }

                _editingSourceSnapshot = CaptureBindingSourceSnapshot();
            }
            finally
            {
                _rebasingForSourceChange = false;
            }
        }

        /// <summary>
        /// Two null snapshots are equal, a null and a non-null are not, and parts are compared
        /// position by position, so a reordered or resized tree counts as a different source.
        /// </summary>
        private static bool AreSameBindingSources(BindingSourceSnapshot left, BindingSourceSnapshot right)
        {
            if (ReferenceEquals(left, right)) return true;
            if (left == null || right == null || left.Parts.Length != right.Parts.Length) return false;

            for (int i = 0; i < left.Parts.Length; i++)
            {
                SourceIdentityPart leftPart = left.Parts[i];
                SourceIdentityPart rightPart = right.Parts[i];

                if (!ReferenceEquals(leftPart.Expression, rightPart.Expression) ||
                    !AreSameSourceObject(leftPart.DataItem, rightPart.DataItem) ||
                    !AreSameSourceObject(leftPart.ResolvedSource, rightPart.ResolvedSource) ||
                    !string.Equals(leftPart.ResolvedPropertyName, rightPart.ResolvedPropertyName, StringComparison.Ordinal))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reference identity decides for objects. Boxed value types and strings of the same
        /// runtime type compare by value, so two boxed 5s match, while two separate view models
        /// with equal contents do not.
        /// </summary>
        private static bool AreSameSourceObject(object left, object right)
        {
            if (ReferenceEquals(left, right)) return true;
            if (left == null || right == null) return false;

            Type leftType = left.GetType();
            Type rightType = right.GetType();
            if (leftType != rightType) return false;

            // Reference identity remains the default; value types and strings compare by value.
            return (leftType.IsValueType || left is string) && Equals(left, right);
        }

        /// <summary>
        /// Turning IsUndoEnabled off and on discards the TextBox undo stack. If the toggle throws
        /// InvalidOperationException, the clear is retried later on the dispatcher.
        /// </summary>
        private void ClearUndoHistory()
        {
            if (!IsUndoEnabled) return;

            try
            {
                SetCurrentValue(IsUndoEnabledProperty, false);
                SetCurrentValue(IsUndoEnabledProperty, true);
            }
            catch (InvalidOperationException)
            {
                ScheduleUndoHistoryClear();
            }
        }

        /// <summary>
        /// Queues at most one deferred undo clear at DataBind priority.
        /// </summary>
        private void ScheduleUndoHistoryClear()
        {
            if (_undoClearScheduled) return;

            _undoClearScheduled = true;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                _undoClearScheduled = false;
                ClearUndoHistory();
            }), System.Windows.Threading.DispatcherPriority.DataBind);
        }

        /// <summary>
        /// Focus is where editing begins: bindings are placed first, so the session snapshot and
        /// preparation see the final binding.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            EnsureBindingProxy();
            EnsureEditingSessionStarted();
        }

        /// <summary>
        /// Starts an editing session: remembers the unbound display text, prepares the editing
        /// buffer and captures the current binding source.
        /// </summary>
        private void EnsureEditingSessionStarted()
        {
            // Returns at once if a session is running or the box is read-only.
            if (_isEditing || IsReadOnly) return;

            _isEditing = true;
            ResetEditingBlock();
            _userEditedThisSession = false;
            // The unbound baseline is kept only when there is no binding at all; bound values are
            // redisplayed from the binding instead.
            _unboundDisplayBeforeEdit = _bindingRedirected || HasDirectTextBinding() ? null : (Text ?? string.Empty);
            PrepareTextForEditingClearingUndoIfChanged();
            _lastValidEditingText = Text ?? string.Empty;
            _editingSourceSnapshot = CaptureBindingSourceSnapshot();
        }

        /// <summary>
        /// Picks the preparation that matches the binding placement. If it rewrote the text, undo
        /// is cleared, so Undo cannot bring back the display form.
        /// </summary>
        private void PrepareTextForEditingClearingUndoIfChanged()
        {
            string before = Text ?? string.Empty;
            if (HasDirectTextBinding()) PrepareDirectTextBindingForEditing();
            else PrepareTextForEditing();

            if (!string.Equals(before, Text ?? string.Empty, StringComparison.Ordinal))
                ClearUndoHistory();
        }

        /// <summary>
        /// A directly bound Text is never rewritten here. Percent or per-mille text is fully
        /// blocked, a partial number is editable as-is, and anything else (for example "1,234.50",
        /// which has two separators) allows only whole replacement.
        /// </summary>
        private void PrepareDirectTextBindingForEditing()
        {
            string before = Text ?? string.Empty;

            if (ContainsSemanticScaleDecoration(before))
            {
                BlockEditing(allowWholeValueReplacement: false);
                return;
            }

            if (IsPartialNumber(before)) return;

            // The bound text is left untouched; only replacing it as a whole is allowed.
            BlockEditing(allowWholeValueReplacement: true);
        }

        /// <summary>
        /// Converts display text into the editing buffer. For example, with en-US and AllowDecimal,
        /// "$1,234.50" becomes "1234.50". With AllowDecimal false, the same text fails conversion
        /// but is recognizable, so it is blocked with whole replacement allowed. Unrecognizable
        /// text such as "abc" is cleared, unless the binding is OneWayToSource.
        /// </summary>
        private void PrepareTextForEditing()
        {
            string before = Text ?? string.Empty;

            if (ContainsSemanticScaleDecoration(before))
            {
                BlockEditing(allowWholeValueReplacement: false);
                return;
            }

            if (!TryConvertDisplayToEditing(before, out string editingText) ||
                !IsPartialNumber(editingText))
            {
                if (IsRecognizableDisplayNumber(before))
                {
                    BlockEditing(allowWholeValueReplacement: true);
                }
                else if (!_directOneWayToSource && before.Length > 0)
                {
                    // Unrecognizable text starts from an empty editing buffer.
                    SetEditingTextPreservingSelection(string.Empty);
                }

                return;
            }

            if (string.Equals(before, editingText, StringComparison.Ordinal)) return;

            // Remove visual display decoration while preserving the caret.
            SetEditingTextPreservingSelection(editingText);
        }

        /// <summary>
        /// Validates each typed composition against the text it would produce. A source swap or
        /// read-only state swallows it. A blocked value accepts only an insertion that can start a
        /// new number. The insertion is then applied manually: for example, "12" with the caret at
        /// 1 and "5" typed gives "152" with the caret at 2. Handled stops the base from inserting a
        /// second time.
        /// </summary>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            base.OnPreviewTextInput(e);
            EnsureBindingProxy();
            EnsureEditingSessionStarted();

            if (EnsureEditingSourceStillCurrent() || IsReadOnly)
            {
                e.Handled = true;
                return;
            }

            string insertion = e.Text ?? string.Empty;
            if (_directOneWayToSource)
                insertion = NormalizeDirectOneWayToSourceInsertion(insertion);

            if (_editingBlocked)
            {
                if (CanReplaceBlockedValueWith(insertion))
                {
                    BeginWholeValueReplacement();
                    SelectAll();
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }

            string proposed = GetProposedText(insertion);

            // A proposal is rejected when it breaks the grammar or exceeds a positive MaxLength; a
            // MaxLength of 0 means no limit here.
            if (!IsPartialNumber(proposed) || (MaxLength > 0 && proposed.Length > MaxLength))
            {
                e.Handled = true;
                return;
            }

            int caretAfter = Math.Clamp(SelectionStart + insertion.Length, 0, proposed.Length);
            e.Handled = true;
            SetCurrentValue(TextProperty, proposed);
            SelectionStart = caretAfter;
            SelectionLength = 0;
        }

        /// <summary>
        /// Handles Back and Delete for blocked values and source swaps; other keys go to the base
        /// TextBox unchanged.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            EnsureBindingProxy();

            // Backspace and Delete are edit gestures, so start the editing session before the
            // default handling runs.
            if (e.Key is Key.Back or Key.Delete)
                EnsureEditingSessionStarted();

            // A detected source swap swallows Back and Delete so they do not act on freshly
            // reloaded text; other keys still reach the base handler.
            if (EnsureEditingSourceStillCurrent())
            {
                if (e.Key is Key.Back or Key.Delete) e.Handled = true;
                base.OnPreviewKeyDown(e);
                return;
            }

            // For a blocked value, Back and Delete are accepted only with the whole text selected
            // and replacement allowed, so the value is removed entirely, never in part.
            if (_editingBlocked && (e.Key == Key.Back || e.Key == Key.Delete))
            {
                if (_wholeValueReplacementAllowed && IsWholeTextSelected())
                {
                    BeginWholeValueReplacement();
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Central validation after any change. It skips its own writes, reclassifies the binding,
        /// and re-checks blocked values. In editing it keeps or rolls back the buffer; outside
        /// editing it normalizes programmatic assignments into the proxy.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);

            if (_redirectingBinding || _syncingTextFromBound) return;

            // A proxy binding cleared from outside leaves the control unbound.
            RecoverClearedProxyStateIfNeeded();

            // Only a redirected session checks for a source swap here; a rebase replaces the text,
            // so further processing would act on stale input.
            if (_isEditing && _bindingRedirected && EnsureEditingSourceStillCurrent()) return;

            BindingBase textBinding = BindingOperations.GetBindingBase(this, TextProperty);
            bool keepDirectTextBinding = textBinding != null && ShouldKeepBindingOnText(textBinding);

            // The binding placement is re-read on each change, because outside code may have set
            // or replaced the binding on Text since the last check.
            if (textBinding != null)
            {
                if (keepDirectTextBinding)
                {
                    _directOneWayToSource = IsPureOneWayToSource(textBinding);
                    _bindingRedirected = false;
                }
                else
                {
                    ScheduleEnsureBindingProxy();
                    return;
                }
            }
            else
            {
                _directOneWayToSource = false;
            }

            // A change to a blocked value is kept only when replacement is allowed and the result
            // is a number, or converts to one; anything else is rolled back to the last valid
            // text.
            if (_isEditing && _editingBlocked)
            {
                string candidate = Text ?? string.Empty;

                if (_wholeValueReplacementAllowed &&
                    (IsPartialNumber(candidate) ||
                     (TryConvertDisplayToEditing(candidate, out string candidateEditingText) && IsPartialNumber(candidateEditingText))))
                {
                    BeginWholeValueReplacement();
                }
                else
                {
                    RestoreLastValidEditingText();
                    return;
                }
            }

            string current = Text ?? string.Empty;

            // Direct binding: the buffer is kept exactly as typed and is not pushed anywhere,
            // because the binding itself updates the source on its own trigger.
            if (_isEditing && keepDirectTextBinding)
            {
                if (!IsPartialNumber(current))
                {
                    RestoreLastValidEditingText();
                    return;
                }

                _userEditedThisSession = true;
                _lastValidEditingText = current;
                return;
            }

            // Redirected or unbound editing. Text that breaks the grammar is converted from
            // display form when possible, for example when it arrives by drag-drop, or else rolled
            // back. Accepted text becomes the rollback target.
            if (_isEditing)
            {
                if (!IsPartialNumber(current))
                {
                    if (TryConvertDisplayToEditing(current, out string recoveredEditingText) && IsPartialNumber(recoveredEditingText))
                    {
                        SetEditingTextPreservingSelection(recoveredEditingText);
                        current = Text ?? string.Empty;
                    }
                    else
                    {
                        RestoreLastValidEditingText();
                        return;
                    }
                }

                _userEditedThisSession = true;
                _lastValidEditingText = current;

                // Push only committable values into the binding. A single '-' or '.' stays in the
                // editing buffer but never becomes the application's bound value.
                if (IsParsableNumber(current)) PushEditingTextToBound(current);
                // Intermediate states such as "-" or "12." stay visible but are not pushed, so the
                // bound value stays at the last complete number.
                return;
            }

            // Text set while not editing is normalized, pushed to the proxy and redisplayed from it.
            if (_bindingRedirected)
            {
                // A proxy value carrying percent or per-mille decoration is not overwritten from
                // the display; the display is resynced from the proxy instead.
                if (ContainsSemanticScaleDecoration(BoundText))
                {
                    SyncTextFromBound();
                    return;
                }

                // Assigned text is tried first as an editing number, then as a display number. For
                // example, en-US "1,234" converts to "1234" and is pushed. Text that fails both is
                // not pushed, and the following SyncTextFromBound puts the bound value back on
                // screen.
                if (TryNormalizeEditingText(current, out string committed))
                {
                    PushEditingTextToBound(committed);
                }
                else if (TryConvertDisplayToEditing(current, out string displayCommitted) && TryNormalizeEditingText(displayCommitted, out committed))
                {
                    PushEditingTextToBound(committed);
                }

                SyncTextFromBound();
            }
        }

        /// <summary>
        /// Rolls back to _lastValidEditingText. The caret is clamped to the restored length and the
        /// selection collapsed, and the sync flag keeps the rollback from being validated again.
        /// </summary>
        private void RestoreLastValidEditingText()
        {
            if (string.Equals(Text ?? string.Empty, _lastValidEditingText, StringComparison.Ordinal)) return;

            int selectionStart = Math.Min(SelectionStart, _lastValidEditingText.Length);

            _syncingTextFromBound = true;
            try
            {
                SetCurrentValue(TextProperty, _lastValidEditingText);
                SelectionStart = selectionStart;
                SelectionLength = 0;
            }
            finally
            {
                _syncingTextFromBound = false;
            }
        }

        /// <summary>
        /// Rewrites or cancels a paste before the TextBox inserts it. UnicodeText is preferred over
        /// Text. A source swap or read-only state cancels it. Accepted content is replaced by a new
        /// DataObject holding the normalized text, so the TextBox inserts the canonical form
        /// instead of the clipboard's.
        /// </summary>
        private void OnPasting(object sender, DataObjectPastingEventArgs e)
        {
            EnsureBindingProxy();
            EnsureEditingSessionStarted();

            if (EnsureEditingSourceStillCurrent())
            {
                e.CancelCommand();
                return;
            }

            if (IsReadOnly)
            {
                e.CancelCommand();
                return;
            }

            string pasted = null;

            if (e.DataObject.GetDataPresent(DataFormats.UnicodeText))
                pasted = e.DataObject.GetData(DataFormats.UnicodeText) as string;
            else if (e.DataObject.GetDataPresent(DataFormats.Text))
                pasted = e.DataObject.GetData(DataFormats.Text) as string;

            // OneWayToSource path. The paste must be an exact complete number with no surrounding
            // whitespace; it is normalized and then written in the binding culture. For example,
            // with a ',' culture "1.5" is inserted as "1,5". The pasted text and the result of
            // inserting it over the selection must both pass the grammar.
            if (_directOneWayToSource)
            {
                if (pasted == null ||
                    !string.Equals(pasted, pasted.Trim(), StringComparison.Ordinal) ||
                    !IsParsableNumber(pasted) ||
                    !TryNormalizeEditingText(pasted, out string directEditingText))
                {
                    e.CancelCommand();
                    return;
                }

                string directNormalized = ToBindingCultureText(directEditingText);

                if (_editingBlocked)
                {
                    if (_wholeValueReplacementAllowed && IsWholeTextSelected())
                    {
                        BeginWholeValueReplacement();
                    }
                    else
                    {
                        e.CancelCommand();
                        return;
                    }
                }

                // With AllowDecimal false and a culture separator mapped in, the partial-number
                // check still rejects any separator.
                if (!IsPartialNumber(directNormalized) || !IsPartialNumber(GetProposedText(directNormalized)))
                {
                    e.CancelCommand();
                    return;
                }

                e.DataObject = new DataObject(DataFormats.UnicodeText, directNormalized);
                e.FormatToApply = DataFormats.UnicodeText;
                return;
            }

            // Keep paste aligned with typing input: the pasted text must convert to a complete
            // number that the AllowNegative/AllowDecimal settings accept.
            if (pasted == null ||
                !TryConvertPastedTextToEditing(pasted, out string editingText) ||
                !IsParsableNumber(editingText))
            {
                e.CancelCommand();
                return;
            }

            if (_editingBlocked)
            {
                if (_wholeValueReplacementAllowed && IsWholeTextSelected() && IsPartialNumber(editingText))
                {
                    BeginWholeValueReplacement();
                }
                else
                {
                    e.CancelCommand();
                    return;
                }
            }

            // The pasted number must also fit where it lands: pasting "-5" into the middle of "12"
            // would give "1-52" and is cancelled.
            string proposed = GetProposedText(editingText);

            if (!IsPartialNumber(proposed))
            {
                e.CancelCommand();
                return;
            }

            e.DataObject = new DataObject(DataFormats.UnicodeText, editingText);
            e.FormatToApply = DataFormats.UnicodeText;
        }

        /// <summary>
        /// Filters Cut, Paste, Undo and Redo. These start a session, are swallowed when a source
        /// swap is detected, and are restricted while the value is blocked. Other commands pass
        /// through unchanged.
        /// </summary>
        private void OnPreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            EnsureBindingProxy();

            if (e.Command == ApplicationCommands.Cut ||
                e.Command == ApplicationCommands.Paste ||
                e.Command == ApplicationCommands.Undo ||
                e.Command == ApplicationCommands.Redo)
            {
                EnsureEditingSessionStarted();
            }

            if (EnsureEditingSourceStillCurrent())
            {
                if (e.Command == ApplicationCommands.Cut ||
                    e.Command == ApplicationCommands.Paste ||
                    e.Command == ApplicationCommands.Undo ||
                    e.Command == ApplicationCommands.Redo)
                {
                    e.Handled = true;
                }

                return;
            }

            if (!_editingBlocked) return;

            // While blocked, Cut is allowed only over the whole value with replacement permitted,
            // which also lifts the block; a partial cut is swallowed.
            if (e.Command == ApplicationCommands.Cut)
            {
                if (_wholeValueReplacementAllowed && IsWholeTextSelected())
                    BeginWholeValueReplacement();
                else
                    e.Handled = true;

                return;
            }

            // While blocked, Paste passes only over the whole value with replacement permitted.
            // The block itself is lifted in OnPasting, after the pasted text has been checked.
            if (e.Command == ApplicationCommands.Paste)
            {
                if (!(_wholeValueReplacementAllowed && IsWholeTextSelected()))
                    e.Handled = true;

                return;
            }

            // While blocked, Undo and Redo are always swallowed, so they cannot restore an edited
            // or partial state of a value that may not be edited.
            if (e.Command == ApplicationCommands.Undo || e.Command == ApplicationCommands.Redo)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cancels copies started by drag-drop, so text cannot be dragged out of the box; keyboard
        /// and menu copies are not affected.
        /// </summary>
        private void OnCopying(object sender, DataObjectCopyingEventArgs e)
        {
            if (e.IsDragDrop) e.CancelCommand();
        }

        /// <summary>
        /// Ends the session. A source swap first rebases, which clears the edit flag so nothing is
        /// committed to the new source. Edits are then committed according to the binding
        /// placement, an untouched unbound display is restored, and the session state is cleared
        /// before base.OnLostFocus runs. A redirected display is then refreshed from the proxy.
        /// </summary>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            EnsureBindingProxy();
            EnsureEditingSourceStillCurrent();

            if (!IsReadOnly && !_directOneWayToSource && _isEditing && _userEditedThisSession)
            {
                if (_bindingRedirected) CommitEditingBuffer(normalizeVisibleText: true);
                else if (HasDirectTextBinding()) CommitDirectTextBindingBuffer();
                else CommitEditingBuffer(normalizeVisibleText: true);
            }

            // Unbound and not edited: the reformatting done when focus arrived is undone, so, for
            // example, "$1,234.50" comes back instead of "1234.50".
            if (!_bindingRedirected && !_userEditedThisSession && _unboundDisplayBeforeEdit != null)
            {
                if (!string.Equals(Text ?? string.Empty, _unboundDisplayBeforeEdit, StringComparison.Ordinal))
                {
                    _syncingTextFromBound = true;
                    try
                    {
                        SetCurrentValue(TextProperty, _unboundDisplayBeforeEdit);
                    }
                    finally
                    {
                        _syncingTextFromBound = false;
                    }
                }
            }

            _isEditing = false;
            ResetEditingBlock();
            _unboundDisplayBeforeEdit = null;
            _editingSourceSnapshot = null;

            base.OnLostFocus(e);

            // After the session ends, a redirected box shows what the proxy holds, rather than the
            // editing buffer.
            if (_bindingRedirected) SyncTextFromBound();
        }

        /// <summary>
        /// Normalizes the visible text of a directly bound box into the binding culture, so the
        /// binding later pushes a complete number. For example, "-.5" becomes "-0.5", and with a
        /// ',' culture "-0,5". The caret moves to the end. Text that cannot be normalized is left
        /// untouched.
        /// </summary>
        private void CommitDirectTextBindingBuffer()
        {
            if (!TryNormalizeEditingText(Text, out string normalized)) return;

            string visible = ToBindingCultureText(normalized);
            if (string.Equals(Text ?? string.Empty, visible, StringComparison.Ordinal)) return;

            _syncingTextFromBound = true;
            try
            {
                SetCurrentValue(TextProperty, visible);
                SelectionStart = (Text ?? string.Empty).Length;
                SelectionLength = 0;
            }
            finally
            {
                _syncingTextFromBound = false;
            }
        }

        /// <summary>
        /// Turns the buffer into its canonical complete form, for example "12." into "12" or ""
        /// into "0". When asked, the visible text is rewritten with the caret at the end, and a
        /// redirected binding then receives the culture form through PushEditingTextToBound.
        /// </summary>
        private void CommitEditingBuffer(bool normalizeVisibleText)
        {
            if (!TryNormalizeEditingText(Text, out string normalized)) return;

            if (normalizeVisibleText && !string.Equals(Text ?? string.Empty, normalized, StringComparison.Ordinal))
            {
                _syncingTextFromBound = true;
                try
                {
                    SetCurrentValue(TextProperty, normalized);
                    SelectionStart = (Text ?? string.Empty).Length;
                    SelectionLength = 0;
                }
                finally
                {
                    _syncingTextFromBound = false;
                }
            }

            if (_bindingRedirected) PushEditingTextToBound(normalized);
        }

        /// <summary>
        /// Writes a normalized value into the proxy in binding-culture form. It does nothing unless
        /// the binding is redirected, does nothing while a push is already running, and skips
        /// values that fail normalization or equal the current BoundText. SetCurrentValue keeps the
        /// proxy's binding in place.
        /// </summary>
        private void PushEditingTextToBound(string editingText)
        {
            if (!_bindingRedirected || _syncingBoundFromText) return;
            if (!TryNormalizeEditingText(editingText, out string normalized)) return;

            string newBoundText = ToBindingCultureText(normalized);
            if (string.Equals(BoundText ?? string.Empty, newBoundText, StringComparison.Ordinal)) return;

            _syncingBoundFromText = true;
            try
            {
                SetCurrentValue(BoundTextProperty, newBoundText);
            }
            finally
            {
                _syncingBoundFromText = false;
            }
        }

        /// <summary>
        /// Converts the canonical internal '.' decimal separator and '-' sign to the binding's
        /// input culture.
        /// </summary>
        private string ToBindingCultureText(string canonical)
        {
            // Only the separator and a leading '-' are mapped. For example, "-1.5" becomes "-1,5"
            // with a ',' culture. The '.' is replaced only when AllowDecimal is true; otherwise
            // the text is returned with its '.' as it was.
            NumberFormatInfo input = GetBindingInputCulture().NumberFormat;
            string text = canonical;

            if (AllowDecimal &&
                !string.IsNullOrEmpty(input.NumberDecimalSeparator) &&
                input.NumberDecimalSeparator != "." &&
                text.IndexOf('.', StringComparison.Ordinal) >= 0)
            {
                text = text.Replace(".", input.NumberDecimalSeparator, StringComparison.Ordinal);
            }

            if (text.StartsWith("-", StringComparison.Ordinal) &&
                !string.IsNullOrEmpty(input.NegativeSign) &&
                input.NegativeSign != "-")
            {
                text = input.NegativeSign + text.Substring(1);
            }

            return text;
        }

        /// <summary>
        /// The culture comes from the binding's ConverterCulture (the active child's, for a
        /// PriorityBinding), then the element's Language, then the thread's current culture.
        /// </summary>
        private CultureInfo GetBindingInputCulture()
        {
            return GetExplicitConverterCulture(GetNumericBindingExpression()) ?? GetEffectiveCulture();
        }

        /// <summary>
        /// A PriorityBinding is followed to its active child. A Binding or MultiBinding yields its
        /// ConverterCulture, and anything else yields null.
        /// </summary>
        private static CultureInfo GetExplicitConverterCulture(BindingExpressionBase expression)
        {
            if (expression is PriorityBindingExpression priority && priority.ActiveBindingExpression != null)
                return GetExplicitConverterCulture(priority.ActiveBindingExpression);

            BindingBase parent = expression?.ParentBindingBase;
            return parent is Binding binding ? binding.ConverterCulture :
                parent is MultiBinding multiBinding ? multiBinding.ConverterCulture :
                null;
        }

        /// <summary>
        /// Turns the element's Language into a specific culture. If that throws
        /// InvalidOperationException or CultureNotFoundException, or Language is null, it falls
        /// back to CultureInfo.CurrentCulture.
        /// </summary>
        private CultureInfo GetEffectiveCulture()
        {
            try
            {
                if (Language != null) return Language.GetSpecificCulture();
            }
            catch (InvalidOperationException)
            {
            }
            catch (CultureNotFoundException)
            {
            }

            return CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// Replaces the text while keeping both selection ends over the same digits through
        /// MapTextPosition. The ends are clamped to the new length and swapped if they crossed, and
        /// the write is muted for OnTextChanged.
        /// </summary>
        private void SetEditingTextPreservingSelection(string value)
        {
            string oldText = Text ?? string.Empty;
            int oldStart = Math.Clamp(SelectionStart, 0, oldText.Length);
            int oldEnd = Math.Clamp(oldStart + SelectionLength, oldStart, oldText.Length);

            int newStart = MapTextPosition(oldText, value, oldStart);
            int newEnd = MapTextPosition(oldText, value, oldEnd);

            _syncingTextFromBound = true;
            try
            {
                SetCurrentValue(TextProperty, value);
            }
            finally
            {
                _syncingTextFromBound = false;
            }

            int newLength = (Text ?? string.Empty).Length;
            newStart = Math.Clamp(newStart, 0, newLength);
            newEnd = Math.Clamp(newEnd, 0, newLength);
            if (newEnd < newStart) (newStart, newEnd) = (newEnd, newStart);
            Select(newStart, newEnd - newStart);
        }

        /// <summary>
        /// Maps a caret/selection edge when currency, grouping or sign decoration changes
        /// the text. It first preserves a common prefix/suffix, then maps by digit ordinal around
        /// decimal separators.
        /// </summary>
        private int MapTextPosition(string oldText, string newText, int oldPosition)
        {
            // Worked example: old "$1,234.50" with the caret at 5 (after "123"), new "1234.50".
            // The common prefix is 0 and the common suffix is "234.50" (length 6). Since 5 ≥ 9 −
            // 6, the result is 7 − (9 − 5) = 3, still after "123".
            if (oldText == null) oldText = string.Empty;
            if (newText == null) newText = string.Empty;
            oldPosition = Math.Clamp(oldPosition, 0, oldText.Length);

            // Start maps to start and end maps to end, whatever decoration changed; with either
            // text empty, every other position maps to 0.
            if (oldPosition == 0) return 0;
            if (oldPosition == oldText.Length) return newText.Length;
            if (oldText.Length == 0 || newText.Length == 0) return 0;

            int prefix = 0;
            while (prefix < oldText.Length &&
                   prefix < newText.Length &&
                   oldText[prefix] == newText[prefix])
            {
                prefix++;
            }

            if (oldPosition <= prefix) return oldPosition;

            int suffix = 0;
            while (suffix < oldText.Length - prefix &&
                   suffix < newText.Length - prefix &&
                   oldText[oldText.Length - 1 - suffix] == newText[newText.Length - 1 - suffix])
            {
                suffix++;
            }

            // A position inside the unchanged tail keeps its distance from the end.
            if (suffix > 0 && oldPosition >= oldText.Length - suffix)
            {
                int oldDistanceFromEnd = oldText.Length - oldPosition;
                return newText.Length - oldDistanceFromEnd;
            }

            (int oldDecimal, int oldDecimalLength) = FindDisplayDecimalSeparator(oldText);
            // The new text is taken to be canonical, so only '.' is searched there, while the old
            // separator is found by the display rules. A caret in the fraction lands after the
            // same number of fraction digits.
            int newDecimal = newText.IndexOf('.');

            if (oldDecimal >= 0 && newDecimal >= 0 && oldPosition >= oldDecimal + oldDecimalLength)
            {
                int decimalDigitsBefore = CountAsciiDigits(oldText, oldDecimal + oldDecimalLength, oldPosition);
                return PositionAfterAsciiDigits(newText, newDecimal + 1, decimalDigitsBefore, newDecimal + 1);
            }

            // Otherwise the caret lands after the same count of integer digits. A caret that sits
            // just after a sign, with no digits before it, stays after the sign when both texts
            // start with one.
            int integerDigitsBefore = CountAsciiDigits(oldText, 0, oldPosition);
            if (integerDigitsBefore == 0)
            {
                if (oldPosition > 0)
                {
                    int oldSignLength = GetLeadingNegativeSignLength(oldText);
                    int newSignLength = GetLeadingNegativeSignLength(newText);
                    if (oldSignLength > 0 && newSignLength > 0) return newSignLength;
                }

                return 0;
            }

            return PositionAfterAsciiDigits(newText, 0, integerDigitsBefore, 0);
        }

        /// <summary>
        /// Finds the decimal separator in display text. For example, "1.234,5" has both separators
        /// and picks ',' at 5. With en-US, "1,234" is a grouped integer and has no separator. With
        /// en-US, "1,5" is not a valid grouping, so the lone ',' at 1 is taken.
        /// </summary>
        private (int Index, int Length) FindDisplayDecimalSeparator(string text)
        {
            if (string.IsNullOrEmpty(text)) return (-1, 0);

            int invariant = text.LastIndexOf('.');
            int typed = text.LastIndexOf(',');

            if (invariant >= 0 && typed >= 0)
            {
                // With both separators present, the later one is the decimal separator.
                return invariant > typed ? (invariant, 1) : (typed, 1);
            }

            CultureInfo culture = GetBindingInputCulture();
            NumberFormatInfo format = culture.NumberFormat;

            // Currency-decorated text is checked for the culture's currency decimal separator
            // first, since it may differ from the number separator.
            if (ContainsCurrencyDecoration(text, culture))
            {
                string currencyDecimal = format.CurrencyDecimalSeparator;
                if (!string.IsNullOrEmpty(currencyDecimal))
                {
                    int index = text.LastIndexOf(currencyDecimal, StringComparison.Ordinal);
                    if (index >= 0) return (index, currencyDecimal.Length);
                }
            }

            string numberDecimal = format.NumberDecimalSeparator;
            if (!string.IsNullOrEmpty(numberDecimal))
            {
                // A culture separator that matches only inside a culture-grouped integer is not
                // taken as decimal.
                int index = text.LastIndexOf(numberDecimal, StringComparison.Ordinal);

                // A culture-grouped integer has no decimal separator.
                if (index >= 0 && !LooksLikeCultureGroupedInteger(text, culture))
                    return (index, numberDecimal.Length);
            }

            // Otherwise a lone '.' or ',' is a decimal separator unless the whole text is a
            // culture-grouped integer.
            if (!LooksLikeCultureGroupedInteger(text, culture))
            {
                // Fallback: '.' is preferred over ',' when only one of them is present.
                if (invariant >= 0) return (invariant, 1);
                if (typed >= 0) return (typed, 1);
            }

            return (-1, 0);
        }

        /// <summary>
        /// Counts either an ASCII '-' or the culture's negative sign at the start; other text
        /// returns 0.
        /// </summary>
        private int GetLeadingNegativeSignLength(string text)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            if (text.StartsWith("-", StringComparison.Ordinal)) return 1;

            string nativeSign = GetBindingInputCulture().NumberFormat.NegativeSign;
            return !string.IsNullOrEmpty(nativeSign) && text.StartsWith(nativeSign, StringComparison.Ordinal)
                ? nativeSign.Length
                : 0;
        }

        /// <summary>
        /// Counts '0'–'9' in [start, endExclusive) after clamping both bounds into the string; any
        /// other character, including non-ASCII digits, is skipped.
        /// </summary>
        private static int CountAsciiDigits(string text, int start, int endExclusive)
        {
            start = Math.Clamp(start, 0, text.Length);
            endExclusive = Math.Clamp(endExclusive, start, text.Length);

            int count = 0;
            for (int i = start; i < endExclusive; i++)
            {
                if (text[i] >= '0' && text[i] <= '9') count++;
            }

            return count;
        }

        /// <summary>
        /// Returns the index just after the digitCount-th ASCII digit at or after start. A count of
        /// 0 or less returns zeroDigitPosition, and running out of digits returns the text length.
        /// For example, "1234.50" from 0 with count 3 gives 3.
        /// </summary>
        private static int PositionAfterAsciiDigits(
            string text,
            int start,
            int digitCount,
            int zeroDigitPosition)
        {
            start = Math.Clamp(start, 0, text.Length);
            zeroDigitPosition = Math.Clamp(zeroDigitPosition, 0, text.Length);

            if (digitCount <= 0) return zeroDigitPosition;

            int seen = 0;
            for (int i = start; i < text.Length; i++)
            {
                if (text[i] < '0' || text[i] > '9') continue;

                seen++;
                if (seen == digitCount) return i + 1;
            }

            return text.Length;
        }

        /// <summary>
        /// Builds the text that would result from replacing the current selection. For example,
        /// "1234" with selection start 1 and length 2, inserting "9", gives "194". Out-of-range
        /// selection values are clamped.
        /// </summary>
        private string GetProposedText(string insertion)
        {
            insertion ??= string.Empty;

            string text = Text ?? string.Empty;
            int start = Math.Clamp(SelectionStart, 0, text.Length);
            int length = Math.Clamp(SelectionLength, 0, text.Length - start);
            return text.Remove(start, length).Insert(start, insertion);
        }

        /// <summary>
        /// A complete value: trimmed, grammatical and not a bare sign or separator, nor ending in
        /// one. For example, "-", "12." and "" are false, while ".5" and "-0" are true.
        /// </summary>
        private bool IsParsableNumber(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return false;

            text = text.Trim();
            if (!IsPartialNumber(text)) return false;

            // Intermediate UI states are allowed visually, but not committed as model values.
            if (text == "-" || text == "." || text == "," || text == "-." || text == "-,") return false;
            if (text.EndsWith(".", StringComparison.Ordinal) ||
                text.EndsWith(",", StringComparison.Ordinal))
                return false;

            return true;
        }

        /// <summary>
        /// The partial-number grammar used everywhere. Empty text is accepted. '-' is allowed only
        /// as the first character and only with AllowNegative, and '.' and ',' count as the same
        /// separator, at most once and only with AllowDecimal. A '+', whitespace, exponents and
        /// non-ASCII digits all fail. For example, "-.5" passes with both flags.
        /// </summary>
        private bool IsPartialNumber(string text)
        {
            if (string.IsNullOrEmpty(text)) return true;

            int index = 0;

            if (text[0] == '-')
            {
                if (!AllowNegative) return false;
                index = 1;
            }

            bool hasDecimal = false;

            while (index < text.Length)
            {
                char c = text[index];

                if (c == '.' || c == ',')
                {
                    if (!AllowDecimal || hasDecimal) return false;
                    hasDecimal = true;
                    index++;
                    continue;
                }

                if (c < '0' || c > '9') return false;

                index++;
            }

            return true;
        }

        /// <summary>
        /// Produces the canonical complete form, or false. Empty or sign/separator-only text
        /// becomes "0", ',' becomes '.', a trailing '.' is dropped and a leading '.' gains a zero.
        /// For example, "-,5" gives "-0.5" and "12," gives "12". Leading zeros are kept, so "007"
        /// stays "007".
        /// </summary>
        private bool TryNormalizeEditingText(string text, out string normalized)
        {
            normalized = (text ?? string.Empty).Trim();

            if (string.IsNullOrEmpty(normalized) || normalized == "-" || normalized == "." || normalized == "," || normalized == "-." || normalized == "-,")
            {
                normalized = "0";
                return true;
            }

            if (!IsPartialNumber(normalized)) return false;

            normalized = NormalizeDecimalSeparator(normalized);

            if (normalized.EndsWith(".", StringComparison.Ordinal))
                normalized = normalized[..^1];

            if (string.IsNullOrEmpty(normalized) || normalized == "-") normalized = "0";
            if (normalized.StartsWith(".", StringComparison.Ordinal)) normalized = "0" + normalized;
            else if (normalized.StartsWith("-.", StringComparison.Ordinal)) normalized = "-0" + normalized[1..];

            return IsParsableNumber(normalized);
        }

        /// <summary>
        /// ',' is the only character rewritten; the grammar already allows just one separator.
        /// </summary>
        private static string NormalizeDecimalSeparator(string text)
        {
            return text.Replace(',', '.');
        }

        /// <summary>
        /// Plain numbers such as "12.5" are normalized directly; decorated ones such as "1,234.00"
        /// or "€ 5" go through display parsing.
        /// </summary>
        private bool TryConvertPastedTextToEditing(string text, out string editingText)
        {
            string value = (text ?? string.Empty).Trim();

            // Plain numbers are taken as they are; anything else goes through display parsing.
            if (IsParsableNumber(value) && TryNormalizeEditingText(value, out editingText))
                return true;

            return TryConvertDisplayToEditing(value, out editingText);
        }

        /// <summary>
        /// Reports whether text is some number in display form, tried against the binding culture,
        /// the current culture, the invariant culture, the two-separator heuristic, and finally
        /// with currency symbols stripped. AllowNegative and AllowDecimal are not applied, so the
        /// result only decides between blocking and clearing. The recursion ends because it runs
        /// only when stripping shortened the text.
        /// </summary>
        private bool IsRecognizableDisplayNumber(string text)
        {
            string value = (text ?? string.Empty).Trim();
            if (value.Length == 0 || ContainsSemanticScaleDecoration(value)) return false;

            CultureInfo culture = GetBindingInputCulture();
            if (TryParseDisplayNumber(value, culture, out _)) return true;

            if (!Equals(culture, CultureInfo.CurrentCulture) &&
                TryParseDisplayNumber(value, CultureInfo.CurrentCulture, out _))
                return true;

            if (!Equals(culture, CultureInfo.InvariantCulture) &&
                TryParseDisplayNumber(value, CultureInfo.InvariantCulture, out _))
                return true;

            if (TryParseCommonTwoSeparatorNumber(value, out _)) return true;

            string withoutCurrencySymbols = RemoveUnicodeCurrencySymbols(value).Trim();
            return !string.Equals(withoutCurrencySymbols, value, StringComparison.Ordinal) &&
                   IsRecognizableDisplayNumber(withoutCurrencySymbols);
        }

        /// <summary>
        /// Text with a percent or per-mille sign (literal, or the culture's symbols) is never
        /// converted to an editing buffer: it is fully blocked in preparation, and the conversion
        /// methods return false for it.
        /// </summary>
        private bool ContainsSemanticScaleDecoration(string value)
        {
            if (string.IsNullOrEmpty(value)) return false;

            NumberFormatInfo format = GetBindingInputCulture().NumberFormat;
            return value.IndexOf('%') >= 0 ||
                   value.IndexOf('‰') >= 0 ||
                   ContainsNonEmptyOrdinal(value, format.PercentSymbol) ||
                   ContainsNonEmptyOrdinal(value, format.PerMilleSymbol);
        }

        /// <summary>
        /// An empty token is excluded, because an ordinal IndexOf with an empty string returns 0
        /// and would always match.
        /// </summary>
        private static bool ContainsNonEmptyOrdinal(string value, string token) =>
            !string.IsNullOrEmpty(token) && value.IndexOf(token, StringComparison.Ordinal) >= 0;

        /// <summary>
        /// Converts display text to the canonical editing form, then applies AllowNegative and
        /// AllowDecimal. Empty text succeeds with an empty buffer, and percent or per-mille text
        /// fails.
        /// </summary>
        private bool TryConvertDisplayToEditing(string text, out string editingText)
        {
            editingText = string.Empty;
            string value = (text ?? string.Empty).Trim();
            if (value.Length == 0) return true;
            if (ContainsSemanticScaleDecoration(value)) return false;

            CultureInfo culture = GetBindingInputCulture();

            // Parentheses and other display decoration are not the editing representation;
            // parse them as a complete display number.
            bool decorated = (value.Length >= 2 && value[0] == '(' && value[^1] == ')') ||
                             !IsPartialNumber(value);

            // Decorated text is parsed as a complete number with each culture in turn. For
            // example, en-US "(12.50)" becomes "-12.50", which then fails unless AllowNegative is
            // set.
            if (decorated)
            {
                if (TryParseDisplayNumber(value, culture, out editingText))
                    return ApplyEditingRestrictions(ref editingText);

                if (!Equals(culture, CultureInfo.CurrentCulture) &&
                    TryParseDisplayNumber(value, CultureInfo.CurrentCulture, out editingText))
                    return ApplyEditingRestrictions(ref editingText);

                if (!Equals(culture, CultureInfo.InvariantCulture) &&
                    TryParseDisplayNumber(value, CultureInfo.InvariantCulture, out editingText))
                    return ApplyEditingRestrictions(ref editingText);

                if (TryParseCommonTwoSeparatorNumber(value, out editingText))
                    return ApplyEditingRestrictions(ref editingText);

                // Strip the currency characters and try again as a complete number.
                string withoutCurrencySymbols = RemoveUnicodeCurrencySymbols(value).Trim();
                // Recursing on the stripped text lets "¤1,234" style input try every parser again
                // without its symbol.
                if (!string.Equals(withoutCurrencySymbols, value, StringComparison.Ordinal))
                    return TryConvertDisplayToEditing(withoutCurrencySymbols, out editingText);

                editingText = string.Empty;
                return false;
            }

            // A complete culture-grouped integer is parsed with the culture; other typed digits
            // are already the internal representation.
            if (LooksLikeCultureGroupedInteger(value, culture))
            {
                // Without this branch, en-US "1,234" would pass the grammar and become "1.234";
                // parsed with the culture it becomes "1234". With a culture whose decimal
                // separator is ',', the same text is not a grouped integer and becomes "1.234".
                if (TryParseDisplayNumber(value, culture, out editingText))
                    return ApplyEditingRestrictions(ref editingText);

                editingText = string.Empty;
                return false;
            }

            // Already grammatical text only needs its separator made canonical, for example "12,5"
            // → "12.5".
            editingText = NormalizeDecimalSeparator(value);
            return ApplyEditingRestrictions(ref editingText);
        }

        /// <summary>
        /// Enforces the flags on canonical text. With AllowDecimal false, "12.00" becomes "12",
        /// "12.50" fails, ".0" becomes "0" and "-.0" becomes "-0". With AllowNegative false, any
        /// leading '-' fails.
        /// </summary>
        private bool ApplyEditingRestrictions(ref string text)
        {
            if (text.StartsWith("-", StringComparison.Ordinal) && !AllowNegative)
                return false;

            int decimalIndex = text.IndexOf('.', StringComparison.Ordinal);
            if (decimalIndex >= 0 && !AllowDecimal)
            {
                string decimals = text.Substring(decimalIndex + 1);
                if (decimals.Length > 0 && !IsAllZeroes(decimals)) return false;
                text = text.Substring(0, decimalIndex);
                if (text.Length == 0 || text == "-") text += "0";
            }

            return IsPartialNumber(text);
        }

        /// <summary>
        /// Empty input returns true; the only caller passes a non-empty fraction.
        /// </summary>
        private static bool IsAllZeroes(string value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] != '0') return false;
            }

            return true;
        }

        /// <summary>
        /// Handles numbers that contain both '.' and ',', with the later one as the decimal
        /// separator. A sign may be leading, trailing, or given by parentheses, but only one of
        /// them. For example, "1.234.567,89" and the grouping "12,34,567.89" both give
        /// "1234567.89", and "(1,234.5)-" is rejected. The result is not checked against
        /// AllowNegative or AllowDecimal here.
        /// </summary>
        private static bool TryParseCommonTwoSeparatorNumber(string value, out string invariant)
        {
            invariant = string.Empty;
            if (string.IsNullOrWhiteSpace(value)) return false;

            string text = value.Trim();
            bool negative = false;
            bool signSeen = false;

            // Accept common clipboard forms whose sign or parentheses sit outside the number,
            // e.g. -1,234.56, 1,234.56- or (1,234.56).
            if (text.Length >= 2 && text[0] == '(' && text[^1] == ')')
            {
                negative = true;
                signSeen = true;
                text = text.Substring(1, text.Length - 2).Trim();
            }

            if (text.StartsWith("-", StringComparison.Ordinal) || text.StartsWith("+", StringComparison.Ordinal))
            {
                if (signSeen) return false;
                negative = text[0] == '-';
                signSeen = true;
                text = text.Substring(1);
            }

            if (text.EndsWith("-", StringComparison.Ordinal) || text.EndsWith("+", StringComparison.Ordinal))
            {
                if (signSeen) return false;
                negative = text[^1] == '-';
                text = text.Substring(0, text.Length - 1);
            }

            int lastDot = text.LastIndexOf('.');
            int lastComma = text.LastIndexOf(',');

            // Only text that contains both separators is handled here.
            if (lastDot < 0 || lastComma < 0) return false;

            // Whichever separator appears last is taken as decimal, and the other must be the
            // grouping character.
            char decimalSeparator = lastDot > lastComma ? '.' : ',';
            char groupSeparator = decimalSeparator == '.' ? ',' : '.';
            int decimalIndex = Math.Max(lastDot, lastComma);
            string integerPart = text.Substring(0, decimalIndex);
            string decimalPart = text.Substring(decimalIndex + 1);

            if (integerPart.Length == 0 || decimalPart.Length == 0 || !IsAsciiDigits(decimalPart))
                return false;

            string[] groups = integerPart.Split(groupSeparator);
            // At least one grouping separator is required, and the leading group must have one to
            // three digits.
            if (groups.Length < 2 || groups[0].Length < 1 || groups[0].Length > 3) return false;

            // Interior groups must all have the same width; the trailing group has three digits.
            if (groups[^1].Length != 3) return false;

            // A width of 0 means there are only two groups, so there are no interior groups to
            // check.
            int thousandsWidth = groups.Length > 2 ? groups[1].Length : 0;

            if (thousandsWidth is not (0 or 2 or 3)) return false;

            for (int i = 0; i < groups.Length; i++)
            {
                if (!IsAsciiDigits(groups[i])) return false;
                if (i > 0 && i < groups.Length - 1 && groups[i].Length != thousandsWidth) return false;
            }

            string integerDigits = string.Concat(groups);
            invariant = (negative ? "-" : string.Empty) + integerDigits + "." + decimalPart;
            return true;
        }

        /// <summary>
        /// Detects the culture's currency symbol or any Unicode currency-symbol character.
        /// </summary>
        private static bool ContainsCurrencyDecoration(string value, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value)) return false;

            string currencySymbol = culture.NumberFormat.CurrencySymbol;
            if (!string.IsNullOrEmpty(currencySymbol) && value.IndexOf(currencySymbol, StringComparison.Ordinal) >= 0)
                return true;

            for (int i = 0; i < value.Length; i++)
            {
                if (char.GetUnicodeCategory(value[i]) == UnicodeCategory.CurrencySymbol)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Drops every Unicode currency-symbol character. Up to 256 characters are buffered on the
        /// stack, longer text on the heap. For example, "€ 12" becomes " 12"; the caller trims the
        /// result.
        /// </summary>
        private static string RemoveUnicodeCurrencySymbols(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;

            Span<char> result = value.Length <= 256 ? stackalloc char[value.Length] : new char[value.Length];
            int length = 0;

            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (char.GetUnicodeCategory(c) == UnicodeCategory.CurrencySymbol) continue;
                result[length++] = c;
            }

            return new string(result[..length]);
        }

        private static bool LooksLikeCultureGroupedInteger(string value, CultureInfo culture)
        {
            if (string.IsNullOrWhiteSpace(value)) return false;

            NumberFormatInfo format = culture.NumberFormat;
            string groupSeparator = format.NumberGroupSeparator;
            string decimalSeparator = format.NumberDecimalSeparator;

            // A culture must have distinct separators for this check to be meaningful.
            if (string.IsNullOrEmpty(groupSeparator) || groupSeparator == decimalSeparator)
                return false;

            // Text without the group separator, or with the decimal separator, is not a grouped integer.
            if (value.IndexOf(groupSeparator, StringComparison.Ordinal) < 0 ||
                value.IndexOf(decimalSeparator, StringComparison.Ordinal) >= 0)
                return false;

            // One leading '+' or '-' is removed before splitting. The separator checks above ran
            // on the whole text, sign included.
            string unsigned = value.Trim();
            if (unsigned.StartsWith("-", StringComparison.Ordinal) || unsigned.StartsWith("+", StringComparison.Ordinal))
                unsigned = unsigned[1..];

            if (unsigned.Length == 0) return false;

            // Every part must be non-empty ASCII digits, so doubled or trailing separators such as
            // "1,,234" or "1,234," fail.
            string[] groups = unsigned.Split(new[] { groupSeparator }, StringSplitOptions.None);
            if (groups.Length < 2) return false;

            for (int i = 0; i < groups.Length; i++)
            {
                if (!IsAsciiDigits(groups[i])) return false;
            }

            int[] sizes = format.NumberGroupSizes;
            if (sizes == null || sizes.Length == 0 || sizes[0] <= 0) return false;

            int interiorGroupCount = groups.Length - 1;

            // Groups are checked from the right against the culture's group sizes; the last size
            // repeats for longer integers.
            for (int i = 0; i < interiorGroupCount; i++)
            {
                // Example with sizes {3}: "12,345,678" checks "678" and "345" against 3, then the
                // leading "12" must have one to three digits, so the result is true. With sizes
                // {3, 2}, "12,34,567" checks 3 and then 2, and the leading group may have at most
                // two digits.
                int sizeIndex = Math.Min(i, sizes.Length - 1);
                int expectedGroupSize = sizes[sizeIndex];
                if (expectedGroupSize <= 0) return false;

                int groupIndex = groups.Length - 1 - i;
                if (groups[groupIndex].Length != expectedGroupSize) return false;
            }

            int repeatingIndex = Math.Min(interiorGroupCount, sizes.Length - 1);
            int finalGroupSize = sizes[repeatingIndex];
            // A final group size of 0 means the leading group is not grouped further, so any
            // non-empty length is accepted.
            if (finalGroupSize == 0) return groups[0].Length >= 1;

            return finalGroupSize > 0 &&
                   groups[0].Length >= 1 &&
                   groups[0].Length <= finalGroupSize;
        }

        /// <summary>
        /// Unlike IsAllZeroes, empty input returns false, so empty groups and empty fractions are
        /// rejected.
        /// </summary>
        private static bool IsAsciiDigits(string value)
        {
            if (value.Length == 0) return false;
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] < '0' || value[i] > '9') return false;
            }

            return true;
        }

        private static bool TryParseDisplayNumber(string text, CultureInfo culture, out string invariant)
        {
            invariant = string.Empty;

            // Grouping, signs, parentheses and exponents first; the full currency form second.
            const NumberStyles styles =
                NumberStyles.AllowLeadingWhite |
                NumberStyles.AllowTrailingWhite |
                NumberStyles.AllowLeadingSign |
                NumberStyles.AllowTrailingSign |
                NumberStyles.AllowParentheses |
                NumberStyles.AllowDecimalPoint |
                NumberStyles.AllowThousands |
                NumberStyles.AllowExponent;

            // Decimal parsing is tried first, since it keeps the written scale: "12.50" stays
            // "12.50" after invariant formatting. The general styles allow grouping, either sign
            // position, parentheses and exponents; the Currency style covers currency symbols.
            if (decimal.TryParse(text, styles, culture, out decimal decimalValue) ||
                decimal.TryParse(text, NumberStyles.Currency, culture, out decimalValue))
            {
                invariant = FormatInvariant(decimalValue);
                return true;
            }

            // Values outside decimal's range fall back to double; NaN and infinity are rejected.
            if (double.TryParse(text, styles, culture, out double doubleValue) ||
                double.TryParse(text, NumberStyles.Currency, culture, out doubleValue))
            {
                // Only values too large for decimal reach the double path; for example "1e30"
                // parses as a double and is expanded by FormatInvariant into a 1 followed by
                // thirty zeros.
                if (!double.IsNaN(doubleValue) && !double.IsInfinity(doubleValue))
                {
                    invariant = FormatInvariant(doubleValue);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Formats with the invariant culture. double and float use round-trip "R" output and then
        /// expand any exponent; other formattable values use their default format; anything else
        /// falls back to ToString. A null ToString result becomes "0".
        /// </summary>
        private static string FormatInvariant(object value)
        {
            if (value is double d && !double.IsNaN(d) && !double.IsInfinity(d))
            {
                return ExpandScientificNotation(d.ToString("R", CultureInfo.InvariantCulture));
            }
            else if (value is float f && !float.IsNaN(f) && !float.IsInfinity(f))
            {
                return ExpandScientificNotation(f.ToString("R", CultureInfo.InvariantCulture));
            }
            else if (value is IFormattable formattable)
            {
                return formattable.ToString(null, CultureInfo.InvariantCulture) ?? "0";
            }
            else
            {
                return value.ToString() ?? "0";
            }
        }

        /// <summary>
        /// Round-trip formatting may produce scientific notation for tiny or huge doubles. The
        /// internal editing buffer is decimal-based, so convert it to a plain decimal string only
        /// when needed, e.g. 1E-12 -> 0.000000000001.
        /// </summary>
        private static string ExpandScientificNotation(string value)
        {
            // Either 'E' or 'e' marks the exponent; text without one, or with an exponent that
            // does not parse as an int, is returned unchanged.
            int exponentIndex = value.IndexOf('E');
            if (exponentIndex < 0) exponentIndex = value.IndexOf('e');
            if (exponentIndex < 0) return value;

            string mantissa = value.Substring(0, exponentIndex);
            if (!int.TryParse(value.Substring(exponentIndex + 1), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out int exponent))
                return value;

            string sign = string.Empty;
            if (mantissa.StartsWith("-", StringComparison.Ordinal))
            {
                sign = "-";
                mantissa = mantissa.Substring(1);
            }
            else if (mantissa.StartsWith("+", StringComparison.Ordinal))
            {
                mantissa = mantissa.Substring(1);
            }

            int decimalIndex = mantissa.IndexOf('.');
            if (decimalIndex < 0) decimalIndex = mantissa.Length;

            string digits = mantissa.Replace(".", string.Empty, StringComparison.Ordinal);
            // The separator moves by the exponent. For example, "-1.5E-3" gives digits "15" and a
            // new index of −2, so the result is "-0.0015". "1.25E+1" gives a new index of 2 and
            // returns "12.5".
            int newDecimalIndex = decimalIndex + exponent;

            if (newDecimalIndex <= 0)
            {
                return sign + "0." + new string('0', -newDecimalIndex) + digits;
            }

            if (newDecimalIndex >= digits.Length)
            {
                return sign + digits + new string('0', newDecimalIndex - digits.Length);
            }

            return sign + digits.Insert(newDecimalIndex, ".");
        }

        /// <summary>
        /// Immutable holder for the flattened source identity; only AreSameBindingSources reads
        /// Parts.
        /// </summary>
        private sealed class BindingSourceSnapshot
        {
            public BindingSourceSnapshot(SourceIdentityPart[] parts) => Parts = parts;
            public SourceIdentityPart[] Parts { get; }
        }

        /// <summary>
        /// One node of a binding tree. For anything but a BindingExpression, the three source
        /// fields are null, so only the expression reference takes part in the comparison.
        /// </summary>
        private readonly struct SourceIdentityPart
        {
            public SourceIdentityPart(
                BindingExpressionBase expression,
                object dataItem,
                object resolvedSource,
                string resolvedPropertyName)
            {
                Expression = expression;
                DataItem = dataItem;
                ResolvedSource = resolvedSource;
                ResolvedPropertyName = resolvedPropertyName;
            }

            public BindingExpressionBase Expression { get; }
            public object DataItem { get; }
            public object ResolvedSource { get; }
            public string ResolvedPropertyName { get; }
        }
    }
}
