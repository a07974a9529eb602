/*
 * Manages the app shell's connection and terminal state from startup onward. On init it registers
 * a JavaScript key and paste listener, subscribes to terminal change events and to layout state
 * changes, and reads a saved terminal id. It then connects the API client to the page's own host
 * and port. On connect, a newer server version forces a full page reload; otherwise the chosen
 * terminal is loaded, and if it is not a handheld type the user must pick one, which is saved and
 * used to reconnect. Dispose detaches the layout and connection handlers and releases the
 * JavaScript reference.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.Messaging;
using Blazored.LocalStorage;
using Bralebex.Client;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Services;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Events;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Server.Web.Components;

using Bralebex.Server.Web.Dialogs;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using System;
using System.Runtime.InteropServices;
using Velopack;

namespace Bralebex.Server.Web.Layout {
    public partial class MainLayout {
        [Inject] ISnackbar snackbar { get; set; }
        [Inject] ITerminalService terminalService { get; set; }
        [Inject] ApiReleaseService releaseService { get; set; } = null!;
        [Inject] IAppHelperService appHelperService { get; set; } = null!;
        [Inject] private ILocalStorageService localStorage { get; set; }
        [Inject] NavigationManager NavigationManager { get; set; }
        [Inject] LayoutService layoutService { get; set; } = null!;
        [Inject] IJSRuntime JSRuntime { get; set; } = null!;
        [Inject] IEntityEventStore EntityEventStore { get; set; } = null!;
        [Inject] IDiagnosticsService DiagnosticsService { get; set; } = null!;

        [Inject] IDialogService DialogService { get; set; }
        [Inject] IApiClient ApiClient { get; set; }

        private string buffer { get; set; } = string.Empty;
        private bool LoaderVisible { get; set; } = true;
        private bool isInitializing = true;
        private DotNetObjectReference<MainLayout>? _objRef;




        private bool _isConnected;
        /// <summary>
        /// Writing through this property also copies the value into layoutService.IsConnected, so
        /// other components that share the service see the same connection state.
        /// </summary>
        private bool isConnected {
            get => _isConnected;
            set {
                _isConnected = value;
                layoutService.IsConnected = value;
            }
        }
        private bool isTerminalSelected = false;
        private bool isReturningToApp = false;

        /// <summary>
        /// Adds a small top margin to the menu bar while the loader is shown, and none once it is
        /// hidden.
        /// </summary>
        private string menuBarClass {
            get {
                if (LoaderVisible) {
                    return "mt-1";
                }
                else {
                    return "";
                }
            }
        }



        public TerminalModel CurrentTerminal;
        /// <summary>
        /// Returns early when nothing changes, so repeated calls with the same value cause no extra
        /// render.
        /// </summary>
        public void ChangeLoaderVisibility(bool visible) {
            if (LoaderVisible == visible) {
                return;
            }
            LoaderVisible = visible;
            StateHasChanged();
        }

        private EventCallback<MouseEventArgs> TerminalSettingsClickCallback => EventCallback.Factory.Create<MouseEventArgs>(this, OpenTerminalSettings);
        public async Task OpenTerminalSettings(MouseEventArgs args) {

            var options = new DialogOptions { FullScreen = true };

            // Requires CurrentTerminal to hold an Id, because the value is read before the dialog
            // opens.
            var parameters = new DialogParameters<TerminalSettingsDialog>
            {
              {x => x.TerminalId, CurrentTerminal.Id!.Value }

            };
            var dialog = await DialogService.ShowAsync<TerminalSettingsDialog>(null, parameters, options);

            var result = await dialog.Result;
            // Only a Terminal result triggers a refresh; a cancelled dialog or other data leaves
            // CurrentTerminal as it was. The terminal is fetched again with PdaIncludes rather
            // than using the returned object directly.
            if (result != null && result.Data != null) {
                if (result.Data is Terminal item) {
                    var d = await terminalService.FindByIdAsync(item.Id!.Value, TerminalUtil.PdaIncludes);
                    CurrentTerminal = new TerminalModel(d);
                }
            }


        }






        // JSInvokable call from JS
        [JSInvokable]
        public void OnGlobalPaste(string text) {
            // Pasted text and Enter-submitted text both reach the same broadcast, so listeners
            // cannot tell them apart.
            layoutService.BroadcastTextInput(text);
        }

        [JSInvokable]
        public void OnGlobalEnter(string text) {
            layoutService.BroadcastTextInput(text);
        }

        [JSInvokable]
        public void OnAppMinimized() {
        }

        [JSInvokable]
        public void OnAppActivated() {
            // Fire-and-forget: OnAppActivatedAsync catches and logs its own exceptions, so nothing
            // is awaited here.
            _ = OnAppActivatedAsync();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender) {
            if (firstRender) {
                // Hides the boot loader once, after the first render.
                await JSRuntime.InvokeVoidAsync("bootLoader.hide");
            }
        }

        private async Task OnAppActivatedAsync() {
            try {
                // When already connected, reactivation only opens a 500 ms window in which a
                // disconnect is retried instead of being treated as a drop.
                if (isConnected) {
                    // Only flag "returning from minimized" if we are already in the app
                    isReturningToApp = true;
                    // Reset flag after a short delay to allow OnDisconnected to detect it
                    _ = ResetReturningToAppAsync();
                    return;
                }

                // Try to reconnect if we were disconnected
                if (!isConnected) {
                    // The reconnect result decides the connection state. InvokeAsync is used
                    // because this path starts from a JavaScript callback.
                    isConnected = await ApiClient.TryConnectAsync(true);
                    await InvokeAsync(StateHasChanged);
                }
            } catch (Exception ex) {
                Console.Error.WriteLine($"MainLayout.OnAppActivated failed: {ex}");
            }
        }

        protected override async Task OnInitializedAsync() {
            _objRef = DotNetObjectReference.Create(this);
            // Passes a .NET reference to the key listener so it can call the JSInvokable methods;
            // the reference is released in Dispose.
            await JSRuntime.InvokeVoidAsync("globalKeyListener.init", _objRef);

            // The page's own host and port serve as the API endpoint.
            var uri = new Uri(NavigationManager.Uri);

            // Ignores events for any terminal other than the current one. RefreshTerminal runs
            // without being awaited.
            EntityEventStore.RegisterHandler<EntityChangedEvent<Terminal, Guid>>(evt => {


                if (CurrentTerminal == null || CurrentTerminal.Id != evt.EntityId) {
                    return;
                }
                RefreshTerminal();

            });
            // Layout service state changes trigger a re-render marshalled through InvokeAsync.
            layoutService.StateChanged += HandleStateChanged;
            // Get terminal ID from local storage
            var terminalId = await localStorage.GetItemAsync<Guid?>("terminalId");

            // Try to connect
            await Connect(uri.Host, apiPort: uri.Port, terminalId: terminalId);

        }

        private void HandleStateChanged() => InvokeAsync(StateHasChanged);

        protected async Task RefreshTerminal() {

            if (CurrentTerminal?.Id != null) {
                Console.WriteLine("MainLayout - Refreshing terminal data...");
                var terminal = await terminalService.FindByIdAsync(CurrentTerminal.Id.Value, TerminalUtil.PdaIncludes);
                CurrentTerminal = new TerminalModel(terminal);
                await InvokeAsync(StateHasChanged);
            }
        }

        /// <summary>
        /// Returns only when the dialog yields a Terminal.
        /// </summary>
        protected async Task<Terminal> ShowSelectTerminalDialog() {
            var options = new DialogOptions {

                Position = DialogPosition.Center,
                BackdropClick = false,
                NoHeader = false,
                FullWidth = true,
            };

            // Backdrop clicks are disabled, and a cancelled or empty result reopens the dialog, so
            // the user cannot leave without choosing a terminal.
            while (true) {

                var dialog = await DialogService.ShowAsync<SelectTerminalDialog>(null, new DialogParameters(), options);
                var result = await dialog.Result;

                if (result != null) {
                    if (result.Data != null) {
                        if (result.Data is Terminal terminal) {
                            Console.WriteLine("ShowSelectTerminalDialog.return: " + terminal.Name);
                            return terminal;

                        }
                    }
                }


            }



        }



        /// <summary>
        /// Removing the handlers before adding them keeps repeated calls from attaching duplicates.
        /// A live connection for the same terminal id is reused. A different id disconnects first,
        /// then the client is reinitialised and connects. Any exception is shown in a message box
        /// and the method returns false.
        /// </summary>
        protected async Task<bool> Connect(string apiHost, int apiPort, Guid? terminalId = null) {


            try {
                ApiClient.Connected -= OnConnected;
                ApiClient.Disconnected -= OnDisconnected;

                ApiClient.Connected += OnConnected;
                ApiClient.Disconnected += OnDisconnected;
                if (ApiClient.IsConnected) {
                    if (ApiClient.TerminalId == terminalId) {
                        return true;
                    }

                    await ApiClient.DisconnectAsync();
                }
                await ApiClient.InitAsync(apiHost, apiPort, terminalId);
                return await ApiClient.TryConnectAsync(false);
            } catch (Exception ex) {
                await DialogService.ShowMessageBoxAsync(
                  
                                title: "Erro",
                                message: ex.Message,
                                yesText: "OK"    // botão principal
                            );
                return false;
            }
        }


        /// <summary>
        /// Clears the return-to-app flag after 500 ms, so only a disconnect arriving inside that
        /// window is retried.
        /// </summary>
        private async Task ResetReturningToAppAsync() {
            await Task.Delay(500);
            isReturningToApp = false;
        }

        private async Task OnConnected() {
            // If the running client version is older than the server's, the current URI is
            // reloaded with forceLoad, and the method returns before the connection is marked or a
            // terminal is loaded.
            var clientVersion = appHelperService.RuntimeVersion;
            var serverVersion = await releaseService.GetServerVersionAsync();
            if (clientVersion < serverVersion) {
                NavigationManager.NavigateTo(NavigationManager.Uri, forceLoad: true);
                return;
            }
            isConnected = true;

            Terminal? terminal = null;

                // Without a terminal id on the client, terminal stays null and the selection
                // dialog is shown.
                if (ApiClient.TerminalId != null) {
                    terminal = await terminalService.FindByIdAsync(ApiClient.TerminalId!.Value, TerminalUtil.PdaIncludes);
                }

                // Only accept terminals whose type is "handheld" (PDA terminals)
                if (terminal == null || terminal.TerminalType == null || terminal.TerminalType.Code != "handheld") {
                    // The chosen id is saved for later startups. The client then reconnects with
                    // it, and the accepted path below is reached only through the resulting
                    // connect callback.
                    terminal = await ShowSelectTerminalDialog();
                    await localStorage.SetItemAsync("terminalId", terminal.Id);
                    await Connect(ApiClient.Domain, ApiClient.Port, terminal.Id);
                    return;
                }


                // From here the terminal is a handheld type, so it becomes current and the
                // selection is marked done.
                CurrentTerminal = new TerminalModel(terminal);
                isTerminalSelected = true;

            // Initialisation is marked finished only on this accepted path, not after a reload or
            // a reselection.
            isInitializing = false;
        }

        private async Task OnDisconnected() {
            // Check if we are returning from minimized state
            if (isReturningToApp) {
                // Prevent spamming while reconnecting
                isReturningToApp = false;
                // Clearing the flag before retrying means one reactivation yields at most one
                // retry.
                isConnected = await ApiClient.TryConnectAsync(true);
            } else {
                // Real disconnection
                isConnected = false;
            }

            // Re-renders so the UI reflects the new connection state.
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Removes the layout and connection handlers added in init and Connect, and releases the
        /// JavaScript object reference.
        /// </summary>
        public void Dispose() {
            layoutService.StateChanged -= HandleStateChanged;
            ApiClient.Connected -= OnConnected;
            ApiClient.Disconnected -= OnDisconnected;
            _objRef?.Dispose();
        }
    }
}
