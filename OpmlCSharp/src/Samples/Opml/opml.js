// Client functions that the sample pages' code registers on their controls. Each returns true
// where the postback must go on.
function byId(id) { return document.getElementById(id); }

function show(id, visible) {
    var element = byId(id);
    if (element) element.style.display = visible ? "" : "none";
}

// OPML 2.0 has an owner id; OPML 1.0 does not.
function showVersion() {
    var list = byId("ddlVersions");
    var v2 = list.options[list.selectedIndex].text == "2.0";
    show("lblOwnerId", v2);
    show("lblIdColon", v2);
    show("txtOwnerId", v2);
    return true;
}

function showVersionDiv() {
    return showVersion();
}

function clearLables() {
    var ids = ["lblMsg", "lblError", "lblCreated", "lblCreatedBottom", "hlOpenXML", "hlOpenXMLtop", "hlViewError"];
    for (var i = 0; i < ids.length; i++)
        if (byId(ids[i])) byId(ids[i]).innerHTML = "";
    return true;
}

function ShowError() {
    var error = byId("divError") || byId("lblError");
    error.style.display = error.style.display == "none" ? "" : "none";
    return false;
}

// Enables the address list or the address field, as the chosen radio button says.
function enableUrl(listId, textId, listRadioId) {
    var useList = byId(listRadioId).checked;
    byId(listId).disabled = !useList;
    byId(textId).disabled = useList;
    return true;
}

function EnableDisableURLControls() { return enableUrl("ddlURL", "txtUrl", "rdSelectUrl"); }
function EnableDiableURLControls() { return enableUrl("ddlURL", "txtURL", "rdSelectUrl"); }
function EnableDisable() { return enableUrl("ddlUrls", "txtEnterUrl", "rdddl"); }

// A typed address needs more than the scheme.
function checkURL() {
    var text = byId("txtUrl");
    if (byId("rdEnterUrl").checked && (text.value == "" || text.value == "http://")) {
        alert("Please enter the address of an OPML document.");
        return false;
    }
    return true;
}

function AddUrls() {
    return true;
}

function Aggregate() {
    if (byId("lbURL").options.length == 0) {
        alert("Please add the address of at least one OPML document.");
        return false;
    }
    return true;
}
