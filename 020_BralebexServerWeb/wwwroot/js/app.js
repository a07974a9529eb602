// Globals the app calls through IJSRuntime.

window.bootLoader = {
    // Removes the loading screen shown until the app's first render.
    hide: function () {
        var loader = document.getElementById("boot-loader");
        if (loader) {
            loader.remove();
        }
    }
};

window.playAudio = function (path) {
    var audio = new Audio(path);
    return audio.play().catch(function () { });
};

// Passes scanner input and pasted text typed outside any input field to the layout
// (OnGlobalEnter / OnGlobalPaste), and tells it when the app is hidden or shown again.
window.globalKeyListener = {
    dotNetRef: null,
    buffer: "",
    started: false,

    init: function (dotNetRef) {
        var self = this;
        self.dotNetRef = dotNetRef;
        self.buffer = "";
        if (self.started) {
            return;
        }
        self.started = true;

        function isEditable(target) {
            if (!target) {
                return false;
            }
            var tag = (target.tagName || "").toLowerCase();
            return tag === "input" || tag === "textarea" || tag === "select" || target.isContentEditable;
        }

        function call(method, arg) {
            if (!self.dotNetRef) {
                return;
            }
            var promise = arg === undefined
                ? self.dotNetRef.invokeMethodAsync(method)
                : self.dotNetRef.invokeMethodAsync(method, arg);
            promise.catch(function (err) { console.error(err); });
        }

        document.addEventListener("keydown", function (e) {
            if (isEditable(e.target)) {
                return;
            }
            if (e.key === "Enter") {
                var text = self.buffer;
                self.buffer = "";
                if (text.length > 0) {
                    e.preventDefault();
                    call("OnGlobalEnter", text);
                }
                return;
            }
            if (e.key && e.key.length === 1 && !e.ctrlKey && !e.altKey && !e.metaKey) {
                self.buffer += e.key;
            }
        });

        document.addEventListener("paste", function (e) {
            if (isEditable(e.target)) {
                return;
            }
            var text = (e.clipboardData || window.clipboardData).getData("text");
            if (text) {
                e.preventDefault();
                call("OnGlobalPaste", text);
            }
        });

        document.addEventListener("visibilitychange", function () {
            if (document.visibilityState === "hidden") {
                call("OnAppMinimized");
            } else {
                call("OnAppActivated");
            }
        });
    }
};
