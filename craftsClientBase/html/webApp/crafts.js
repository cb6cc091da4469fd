/*
 * crafts.js - shows the dialogs that 004 craftsClientBase sends as messages
 * (craftsPage.html in the browser through brireZa, craftsPage4webView.html in the WebView2 of the desktop client).
 * No framework, no build step.
 *
 * TRANSPORT CONTRACT browser <-> brireZa (007). <root> = URL prefix of the HttpListen entry under which
 * the pages lie as <root>html/webApp/... (the page takes everything before "/html/" of its path).
 * <s> and <d> stand URL-encoded (encodeURIComponent) in the path; they are CSession.ID and
 * CSessionThread.ID or the ID of a modal dialog, each "{guid}".
 *
 *  POST <root>login     form fields (application/x-www-form-urlencoded): user, password, clientId
 *       -> 200 JSON {"ok":true,"sessionId":"<s>","dialogId":"<d>"}    (d = thread of the StartForm)
 *          or 200 JSON {"ok":false,"message":"<reason>"}            (session is closed)
 *          optional "page": address of the main page (WebMainPage), else craftsPage.html beside it.
 *       Then login.html opens  <page>?sessionId=<s>&dialogId=<d>.
 *  POST <root>app/<s>/<d>   body = exactly one JSON message as text (any Content-Type,
 *       sendBeacon sends text/plain). The host sets "target":"app:<d>" and calls
 *       VbsMessageStack.PostMessage.  -> 200 {"ok":true};  404 when <s>/<d> is not known (yet).
 *       The page sends strictly in order (one request at a time). A refused
 *       webSiteInit is repeated every 250 ms for 10 s (the thread registers itself only later).
 *  GET  <root>web/<s>/<d>   -> 200 JSON array of all messages waiting for "web:<d>"
 *       (GetWebMessage until null; [] when none), answered at once (no long poll);
 *       404 when the dialog is unknown. After an empty answer the page asks again after 200 ms,
 *       else at once; 404 after a successful webSiteInit (or for 8 s before it) ends the page.
 *       A session none of whose pages has asked for 5 minutes ends (CWebServer.SessionTimeout).
 *  GET  <root>iis/onetimeLink.aspx?download=<name>   one-time download (openHyperLink href "iis/...").
 *  Pages: each dialog runs in a document of its own craftsPage.html?sessionId&dialogId&frame=1.
 *       The topmost craftsPage.html (without frame) is a tab bar: newFormCreated opens a
 *       new tab, formClosed removes it. modalBegin lays the modal dialog as a frame
 *       (...&frame=1&modal=1) over the dialog, modalEnd removes it. The x of a tab/dialog
 *       sends closeRequested; closing/leaving the page sends webSiteClosing (sendBeacon; a modal dialog's page sends closeRequested).
 *       Start: webSiteInit, then webSiteReady (both with target "app:<d>").
 *  WebView2 (003): page -> host chrome.webview.postMessage(JSON text); host -> page
 *       PostWebMessageAsString(JSON) as message event. webSiteInit carries "target":"dlg:NNNNNN"
 *       (6 digits, chosen by the page), all further ones "app:NNNNNN". No webSiteClosing.
 *
 * Host -> page: {"msg":"invoke","script":"fn('<json>');"} (JSON with doubled \ and ' as \047),
 * fn is one of the functions in H below; besides newFormCreated, formClosed, modalBegin/End,
 * popupBegin/End, openHyperLink, showMessage (title, text: a message of the program, shown in a
 * message box over the whole window). All truth values are "1"/"0".
 * updateCommands('{"commands":"Insert;Delete;..."}') names the commands the form offers (CraftsFormHelper);
 * the command bar sends each as postEvent('OnCmd<name>').
 */
'use strict';
var UX = 1.6, UY = 1.75;    // pixels per dialog unit (horizontal, vertical)
var Q = new URLSearchParams(location.search);
var WV = !!(window.CRAFTS_WEBVIEW && window.chrome && chrome.webview);
var SID = Q.get('sessionId') || '', DID = Q.get('dialogId') || '';
var ROOT = location.pathname.slice(0, location.pathname.lastIndexOf('/html/') + 1) || '/';
var started = false, isClosed = false, sendQ = [], sending = false, menuCb = null;

function $(id) { return document.getElementById(id); }
function mk(tag, cls) { var e = document.createElement(tag); if (cls) e.className = cls; return e; }
function sleep(ms) { return new Promise(function (r) { setTimeout(r, ms); }); }
function dlgUrl(d, extra) { return location.pathname + '?' + new URLSearchParams(Object.assign({ sessionId: SID, dialogId: d, frame: 1 }, extra)); }
function url(kind) { return ROOT + kind + '/' + encodeURIComponent(SID) + '/' + encodeURIComponent(DID); }

/* ---------- Transport ---------- */
function post(m) {
	m.target = 'app:' + DID;
	if (WV) {
		if (m.msg == 'webSiteInit') m.target = 'dlg:' + DID;
		chrome.webview.postMessage(JSON.stringify(m));
		return;
	}
	sendQ.push(m);
	pump();
}
async function pump() {
	if (sending) return;
	sending = true;
	while (sendQ.length) {
		var m = sendQ.shift(), r = null;
		for (var i = 0; i < 40; i++) {
			try { r = await fetch(url('app'), { method: 'POST', body: JSON.stringify(m) }); } catch (e) { r = null; }
			if ((r && r.ok) || m.msg != 'webSiteInit') break;
			await sleep(250);
		}
		if (m.msg == 'webSiteInit' && r && r.ok) started = true;
	}
	sending = false;
}
async function poll() {
	var miss = 0;
	while (!isClosed) {
		var r = null, a = [];
		try { r = await fetch(url('web'), { cache: 'no-store' }); } catch (e) { r = null; }
		if (r && r.ok) a = await r.json().catch(function () { return []; });
		else if (r && r.status == 404 && (started || ++miss > 40)) { ended('Der Dialog ist beendet.'); break; }
		a.forEach(dispatch);
		if (!a.length) await sleep(r ? 200 : 2000);
	}
}
function dispatch(m) {
	try {
		if (m.msg == 'invoke') {
			var s = /^\s*(\w+)\((?:'([\s\S]*)')?\);?\s*$/.exec(m.script || ''), p = {};
			if (!s || !H[s[1]]) { console.warn('unbekannt', m.script); return; }
			if (s[2] != null) p = JSON.parse(s[2].replace(/\\(\\|047)/g, function (x, g) { return g == '\\' ? '\\' : "'"; }));
			H[s[1]](p);
		} else if (H[m.msg]) H[m.msg](m);
		else console.warn('unbekannt', m);
	} catch (e) { console.error(e, m); }
}
function ev(w, name, extra) { post(Object.assign({ msg: name, control: w.id }, extra)); }
function postEvent(name, userData) { var m = { msg: 'PostMessage', EventName: name }; if (userData) m.UserData = userData; post(m); }
function closeRequest() { if (isClosed) ended('Der Dialog ist beendet.'); else post({ msg: 'closeRequested' }); }
function ended(text) {
	isClosed = true;
	if (parent != window && parent.shellClosed && parent == top) parent.shellClosed(DID);
	else note(text);
}

/* ---------- Form ---------- */
function updateFormLayout(p) {
	var t = p.title || '';
	$('cr-ttl').textContent = document.title = t;
	if (parent != window && parent.shellTitle) parent.shellTitle(DID, t);
	$('bodySpace4grid').hidden = p.gridVisible == '0';
	$('bodySpace4subForm').hidden = $('cr-tabs').hidden = p.subFormVisible == '0';
	// a negative ToolSpace (form 4000: -1) asks for the normal toolbar, 004's default height of 21
	$('bodySpace4toolBar').style.height = (+p.toolSpace < 0 ? 21 : +p.toolSpace || 0) * UY + 'px';
	var v = p.splitHorizontal == '1', x = +p.splitHorizontalX || 0;
	$('cr-split').className = v ? 'v' : 'h';
	$('bodySpace4subForm').style.flex = x > 0 ? '0 0 ' + x * (v ? UY : UX) + 'px' : '';
	var tabs = $('cr-tabs'), cur = tabs.dataset.page;
	tabs.textContent = '';
	(p.subFormNames || '').split(';').forEach(function (e) {
		if (!e) return;
		var i = e.indexOf('='), name = i < 0 ? e : e.slice(0, i), b = mk('button', name == cur ? 'on' : '');
		b.type = 'button';
		b.dataset.page = name;
		b.textContent = (i < 0 ? name : e.slice(i + 1)).replace(/\{\$\[[^\]]*\]\}/g, '');
		b.onclick = function () { post({ msg: 'onTabClick', pageName: name }); };
		tabs.append(b);
	});
}
function tabControl_selectPage(p) {
	var tabs = $('cr-tabs');
	tabs.dataset.page = p.pageName;
	for (var b of tabs.children) b.classList.toggle('on', b.dataset.page == p.pageName);
}
// Command bar: the form's OnCmd... handlers (002 CVbsFormModule), with the keys that also send them.
var CMDS = [['Insert', 'Neu'], ['Delete', 'L\u00f6schen'], ['Save', 'Speichern', 'Strg+S'], ['Print', 'Drucken', 'Strg+P'],
	['Accept', '\u00dcbernehmen', 'Strg+Enter'], ['Search', 'Suchen', 'F3'], ['Import', 'Import'], ['Export', 'Export']];
function updateCommands(p) {
	var bar = $('cr-cmds'), on = String(p.commands || '').split(';');
	bar.textContent = '';
	CMDS.forEach(function (c) {
		if (on.indexOf(c[0]) < 0) return;
		var b = mk('button');
		b.type = 'button';
		b.textContent = c[1];
		b.title = c[2] || '';
		b.onclick = function () { postEvent('OnCmd' + c[0]); };
		b.onmousedown = function (e) { e.preventDefault(); };   // the focus stays where it was (e.g. on the grid)
		bar.append(b);
	});
	bar.hidden = !bar.children.length;
}
function updateWaitCount(p) { document.body.classList.toggle('busy', +p.waitCount > 0); }
function fullName(parentId, id) { return !parentId ? id : parentId.indexOf('body') >= 0 ? id : parentId + '_' + id; }
function place(e, p) {
	var x = +p.x || 0, y = +p.y || 0, cx = +p.cx || 0, cy = +p.cy || 0, s = e.style;
	s.left = x >= 0 ? x * UX + 'px' : 'calc(100% - ' + -x * UX + 'px)';
	s.top = y >= 0 ? y * UY + 'px' : 'calc(100% - ' + -y * UY + 'px)';
	if (cx > 0) s.width = cx * UX + 'px'; else s.right = -cx * UX + 'px';
	if (cy > 0) s.height = cy * UY + 'px'; else s.bottom = -cy * UY + 'px';
}
function createControl(p) {
	var id = fullName(p.parentId, p.id), w = mk('div', 'c c-' + p.typeName);
	removeControl({ fullControlName: id });
	w.id = id;
	place(w, p.position || {});
	if (p.typeName == 'timerControl') w.hidden = true;
	($(p.parentId) || $('bodySpace4subForm')).append(w);
}
function removeControl(p) { var w = $(p.fullControlName); if (w) w.remove(); }
function W(p) {
	var w = $(p.fullControlName);
	if (!w) { w = mk('div', 'c'); w.id = p.fullControlName; $('bodySpace4subForm').append(w); }
	return w;
}
function common(w, p) {
	if ('visible' in p) w.style.display = p.visible == '0' ? 'none' : '';
	var f = w.f;
	if (!f) return;
	if ('enabled' in p) f.disabled = p.enabled == '0';
	if ('tabStop' in p) f.tabIndex = p.tabStop == '0' ? -1 : 0;
}
function color(c) {   // Windows-COLORREF 0x00BBGGRR
	c = +c;
	return isNaN(c) || c == 0xffffff ? '' : 'rgb(' + (c & 255) + ',' + (c >> 8 & 255) + ',' + (c >> 16 & 255) + ')';
}
function props(e, w) { e.oncontextmenu = function (x) { x.preventDefault(); ev(w, 'Properties'); }; }
function containerControl_Initialize(p) { W(p).classList.add('cont'); }

function labelControl_Initialize(p) {
	var w = W(p), t = (p.description || {}).inputType || 'Label_Left';
	w.classList.add(t.replace('Label_', 'a-').toLowerCase());
	labelControl_Update(p);
}
function labelControl_Update(p) { var w = W(p); common(w, p); if ('text' in p) w.textContent = p.text; }
function groupBoxControl_Initialize(p) { var w = W(p); w.classList.add('grp'); w.s = mk('span'); w.append(w.s); groupBoxControl_Update(p); }
function groupBoxControl_Update(p) { var w = W(p); common(w, p); if ('text' in p) w.s.textContent = p.text; }

function editControl_Initialize(p) {
	var w = W(p), d = p.description || {}, f = w.f = mk('input');
	f.type = 'text';
	if (+d.limit > 0) f.maxLength = +d.limit;
	if (d.inputType == 'Text_Right') { f.style.textAlign = 'right'; f.inputMode = 'decimal'; }
	f.onfocus = function () { f.t = 0; ev(w, 'onSetFocus'); };
	f.oninput = function () { f.t = 1; if (d.handleOnChange == '1') ev(w, 'onChange', { text: f.value }); };
	f.onchange = function () { ev(w, 'onValidate', { text: f.value }); };
	f.onblur = function () { f.t = 0; ev(w, 'onKillFocus'); };
	f.onkeydown = function (e) { if (e.key == 'F4') { e.preventDefault(); ev(w, 'Properties'); } };
	w.append(f);
	editControl_Update(p);
}
function editControl_Update(p) {
	var w = W(p), f = w.f;
	common(w, p);
	if ('text' in p && !f.t) f.value = p.text;
	f.style.background = color(p.backColor);
}
function textBoxControl_Initialize(p) {
	var w = W(p), f = w.f = mk('textarea');
	f.onfocus = function () { f.v = f.value; f.t = 0; ev(w, 'onSetFocus'); };
	f.oninput = function () { f.t = 1; };
	f.onblur = function () { f.t = 0; ev(w, 'onKillFocus', { changed: f.value != f.v ? '1' : '0', text: f.value }); };
	w.append(f);
	textBoxControl_Update(p);
}
function textBoxControl_Update(p) {
	var w = W(p), f = w.f;
	common(w, p);
	if ('text' in p && !f.t) f.value = p.text;
	if (+p.textLimit > 0) f.maxLength = +p.textLimit;
	if (+p.textWidth > 0) f.cols = +p.textWidth;
	f.title = p.showMeasurement == '1' ? 'max. ' + p.textLimit + ' Zeichen, ' + p.textWidth + ' je Zeile' : '';
	f.style.background = color(p.backColor);
}
function pushButtonControl_Initialize(p) {
	var w = W(p), f = w.f = mk('button');
	f.type = 'button';
	f.onclick = function () { ev(w, 'onClick'); };
	props(f, w);
	w.append(f);
	pushButtonControl_Update(p);
}
function pushButtonControl_Update(p) { var w = W(p); common(w, p); if ('text' in p) w.f.textContent = p.text.replace(/&(.)/g, '$1'); }
function iconUrl(s) { return s ? s.replace(/\\/g, '/') : '../icons/16menu01.svg'; }
function iconImg(src) {
	var i = mk('img');
	i.src = iconUrl(src);
	i.onerror = function () {   // .ico/.bmp missing: first .svg, then the placeholder icon
		var s = i.getAttribute('src'), t = s.replace(/(\.\w+)?$/, '.svg');
		i.src = t != s ? t : new URL('../icons/16menu01.svg', location.href).href;
		if (t == s) i.onerror = null;
	};
	return i;
}
function iconButtonControl_Initialize(p) {
	var w = W(p), f = w.f = mk('button', 'icon');
	f.type = 'button';
	f.onclick = function () { ev(w, 'onClick'); };
	props(f, w);
	w.append(f);
	iconButtonControl_Update(p);
}
function iconButtonControl_Update(p) { var w = W(p); common(w, p); if ('text' in p) w.f.replaceChildren(iconImg(p.text)); }
function boolInit(p, type) {
	var w = W(p), l = mk('label', 'chk'), f = w.f = mk('input');
	f.type = type;
	w.s = mk('span');
	if ((p.description || {}).textAtLeft == '1') l.append(w.s, f); else l.append(f, w.s);
	f.onclick = function () { ev(w, 'onClick'); };
	props(l, w);
	w.append(l);
	boolUpdate(p);
}
function boolUpdate(p) { var w = W(p); common(w, p); if ('text' in p) w.s.textContent = p.text; if ('checked' in p) w.f.checked = p.checked == '1'; }
function checkBoxControl_Initialize(p) { boolInit(p, 'checkbox'); }
function checkBoxControl_Update(p) { boolUpdate(p); }
function radioButtonControl_Initialize(p) { boolInit(p, 'radio'); }
function radioButtonControl_Update(p) { boolUpdate(p); }
function comboBoxControl_Initialize(p) {
	var w = W(p), f = w.f = mk('select');
	f.onchange = function () { ev(w, 'onChange', { text: f.value }); };
	f.onclick = function () { ev(w, 'onClick'); };
	w.append(f);
	comboBoxControl_Update(p);
}
function comboBoxControl_Update(p) {
	var w = W(p), f = w.f, t = p.text || '';
	common(w, p);
	if (p.options) { f.textContent = ''; p.options.forEach(function (o) { f.add(new Option(o, o)); }); }
	for (var o of f.options) if (o.value.startsWith(t)) { f.value = o.value; break; }
}

/* Web view: inner page in an iframe; it reports with parent.webViewNotify(controlId, text). */
function webViewControl_Initialize(p) {
	var w = W(p), f = w.f = mk('iframe');
	w.q = [];
	f.onload = function () { if (f.getAttribute('src')) { w.ld = 1; flush(w); } };
	w.append(f);
	webViewControl_Update(p);
}
function webViewControl_Update(p) { common(W(p), p); }
function webViewControl_Navigate(p) { var w = W(p); common(w, p); w.ld = 0; w.f.src = p.src; }
function webViewControl_Invoke(p) { var w = W(p); w.q = w.q || []; w.q.push(p.innerMessage || {}); if (w.ld) flush(w); }
function flush(w) {
	while (w.q.length) {
		var m = w.q.shift();
		try { w.f.contentWindow[m.functionName](m.functionParams); } catch (e) { console.error('webViewControl_Invoke', m, e); }
	}
}
function webViewNotify(controlId, text) { post({ msg: 'onNotify', control: controlId, innerMessage: String(text) }); }
window.craftsPostEvent = postEvent;

/* ---------- Grid ---------- */
// Display per craftsInputType name (enum of 002 and the ci_* names from 004):
// row marker, read-only (ReadOnly/Dummy/Label/Static), check mark (Bool/TrueFalse), date,
// number (Float/Integer/Currency/Decimal/Amount), badge (Badge), else text.
function kind(t) {
	t = String(t || '').toLowerCase();
	return /rowselector/.test(t) ? 'sel' : /readonly|dummy|^label|static/.test(t) ? 'ro' : /bool|truefalse|check/.test(t) ? 'bool'
		: /date|datum/.test(t) ? 'date' : /float|integer|currency|decimal|amount|numer/.test(t) ? 'num' : /badge/.test(t) ? 'badge' : 'text';
}
function truthy(v) { return /^(1|j|ja|y|yes|t|true|x|wahr)$/i.test(String(v).trim()); }
function gridControl_Initialize(p) {
	var w = W(p), sc = w.sc = mk('div', 'gs'), nav = mk('div', 'gnav');
	w.classList.add('grid');
	w.textContent = '';
	w.t = mk('table');
	w.b = mk('tbody');
	w.rows = {};
	sc.tabIndex = 0;
	sc.append(w.t);
	[['top', '\u00ab', 'Anfang'], ['up', '\u25b2', 'Zur\u00fcck'], ['down', '\u25bc', 'Weiter'], ['bottom', '\u00bb', 'Ende']].forEach(function (a) {
		var b = mk('button');
		b.type = 'button';
		b.textContent = a[1];
		b.title = a[2];
		b.onclick = function () { need(w, a[0], 1); };
		nav.append(b);
	});
	w.append(sc, nav);
	sc.onscroll = function () { if (sc.scrollTop + sc.clientHeight >= sc.scrollHeight - 2) need(w, 'down'); };
	sc.onwheel = function (e) {
		if (e.deltaY < 0 && sc.scrollTop == 0) need(w, 'up');
		if (e.deltaY > 0 && sc.scrollTop + sc.clientHeight >= sc.scrollHeight - 2) need(w, 'down');
	};
	sc.addEventListener('focusin', function () { if (!w.fo) { w.fo = 1; ev(w, 'onSetFocus'); } });
	sc.addEventListener('focusout', function (e) { if (!sc.contains(e.relatedTarget)) { w.fo = 0; ev(w, 'onKillFocus'); } });
	sc.onkeydown = function (e) { gridKey(w, e); };
	gridControl_Update(p);
}
function gridControl_Update(p) {
	var w = W(p), cg = mk('colgroup'), hr = mk('tr'), th = mk('thead'), sum = 0;
	w.cols = p.columns || w.cols || [];
	w.cols.forEach(function (c) {
		var col = mk('col', c.marked == '1' ? 'mk' : ''), h = mk('th'), px = Math.max(+c.width || 40, 12) * UX;
		col.style.width = px + 'px';
		sum += px;
		h.textContent = kind(c.inputType) == 'sel' ? '' : c.label;
		h.title = c.toolTip || '';
		h.onclick = function () { ev(w, 'onHdrClick', { column: String(c.number) }); };
		h.oncontextmenu = function (e) { gridMenu(w, c, e); };
		cg.append(col);
		hr.append(h);
	});
	th.append(hr);
	w.t.replaceChildren(cg, th, w.b);
	w.t.style.width = sum + 'px';
	for (var id in w.rows) gRow(w, { rowId: id, data: w.rows[id].d, selected: w.rows[id] == w.sel ? '1' : '' });
}
function gRow(w, r, send) {
	var tr = w.rows[r.rowId] || mk('tr');
	tr.id = 'r' + r.rowId;
	tr.rid = r.rowId;
	tr.d = r.data || tr.d || {};
	tr.textContent = '';
	w.cols.forEach(function (c) { tr.append(gCell(w, tr, c)); });
	w.rows[r.rowId] = tr;
	if (r.selected == '1') gSel(w, tr, send);
	else if (w.sel == tr) { tr.classList.remove('sel'); w.sel = null; }
	return tr;
}
function gCell(w, tr, c) {
	var td = mk('td'), k = kind(c.inputType), v = tr.d['C' + c.number];
	v = v == null ? '' : String(v);
	td.className = 'k-' + k;
	if (k == 'bool') {
		var f = mk('input');
		f.type = 'checkbox';
		f.checked = truthy(v);
		f.disabled = c.enabled != '1' && c.number != 2001;
		f.onclick = function () { gSel(w, tr, 1); gValidate(w, tr, c, f.checked ? '1' : '0'); };
		td.append(f);
	} else if (k == 'badge') { var b = mk('span', 'badge'); b.textContent = v; td.append(b); }
	else if (k != 'sel') td.textContent = v;
	td.title = v;
	td.onclick = function () {
		var was = w.sel == tr;
		gSel(w, tr, 1);
		if (w.cc != c.number) { w.cc = c.number; ev(w, 'onColumnChange', { column: String(c.number) }); }
		if (was && c.enabled == '1' && /text|num|date/.test(k)) gEdit(w, tr, c, td, k, v);
	};
	td.ondblclick = function () { ev(w, 'onDblClick', { column: String(c.number) }); };
	td.oncontextmenu = function (e) { gSel(w, tr, 1); gridMenu(w, c, e); };
	return td;
}
function gSel(w, tr, send) {
	if (w.sel == tr) return;
	if (w.sel) w.sel.classList.remove('sel');
	w.sel = tr;
	tr.classList.add('sel');
	tr.scrollIntoView({ block: 'nearest' });
	if (send) ev(w, 'onChange', { rowId: tr.rid });
}
function gValidate(w, tr, c, data) { ev(w, 'onValidate', { rowId: tr.rid, column: String(c.number), data: data }); }
function gEdit(w, tr, c, td, k, v) {
	if (td.querySelector('input')) return;
	var f = mk('input'), m = /^(\d\d)\.(\d\d)\.(\d{4})$/.exec(v), done = 0;
	f.value = v;
	if (k == 'date' && (m || !v)) { f.type = 'date'; f.value = m ? m[3] + '-' + m[2] + '-' + m[1] : ''; }
	if (k == 'num') { f.inputMode = 'decimal'; f.style.textAlign = 'right'; }
	if (+c.limit > 0 && f.type == 'text') f.maxLength = +c.limit;
	td.replaceChildren(f);
	f.focus();
	function end(ok) {
		if (done++) return;
		var t = f.value;
		if (f.type == 'date' && t) t = t.slice(8, 10) + '.' + t.slice(5, 7) + '.' + t.slice(0, 4);
		td.textContent = ok ? t : v;
		if (ok && t != v) gValidate(w, tr, c, t);
		w.sc.focus();
	}
	f.onkeydown = function (e) {
		e.stopPropagation();
		if (e.key == 'Enter') end(1); else if (e.key == 'Escape') end(0);
	};
	f.onblur = function () { end(1); };
}
function need(w, dir, force) {
	var now = Date.now();
	if (!force && now - (w.ln || 0) < 700) return;
	w.ln = now;
	ev(w, 'NeedRows', { direction: dir, count: '20' });
}
function gridKey(w, e) {
	var tr = w.sel, k = e.key, rows = w.b.rows, i = tr ? tr.sectionRowIndex : -1, c2001 = w.cols.find(function (c) { return c.number == 2001; });
	if (e.ctrlKey && k == 'Home') need(w, 'top', 1);
	else if (e.ctrlKey && k == 'End') need(w, 'bottom', 1);
	else if (k == 'ArrowDown' || k == 'ArrowUp') {
		var j = i + (k == 'ArrowDown' ? 1 : -1);
		if (j >= 0 && j < rows.length) gSel(w, rows[j], 1); else need(w, k == 'ArrowDown' ? 'down' : 'up');
	} else if (k == 'Enter' && tr) ev(w, 'onDblClick', { column: String(w.cc || 0) });
	else if (k == 'Insert') ev(w, 'Insert');
	else if (k == 'Delete' && tr) ev(w, 'Delete', { rowId: tr.rid });
	else if (k == ' ' && tr && c2001) gValidate(w, tr, c2001, truthy(tr.d.C2001) ? '0' : '1');
	else return;
	e.preventDefault();
}
function gridMenu(w, c, e) {
	e.preventDefault();
	var o = [], tr = w.sel;
	if (c.insert == '1') o.push({ n: 1, t: 'Neu' });
	if (c['delete'] == '1' && tr) o.push({ n: 2, t: 'L\u00f6schen' });
	if (c.properties == '1') o.push({ n: 3, t: 'Eigenschaften' });
	if (c.print == '1') o.push({ n: 4, t: 'Drucken' });
	o.push({ n: 5, t: 'Spalten einrichten' });
	menu(o, e.clientX, e.clientY, function (n) {
		if (n == 1) ev(w, 'Insert');
		if (n == 2) ev(w, 'Delete', { rowId: tr.rid });
		if (n == 3) ev(w, 'Properties');
		if (n == 4) ev(w, 'Print');
		if (n == 5) ev(w, 'Design');
	});
}
function gridControl_modifyRows(p) {
	// a row the host adds to the shown ones as selected (a new record, rows paged in) is its current record
	// now: reported as the user's choice is, so the form shows it (grid OnChange)
	var w = W(p), sc = w.sc, h = sc.scrollHeight, atTop = 0, add = p.dropExisting != '1';
	if (p.dropExisting == '1') { w.b.textContent = ''; w.rows = {}; w.sel = null; }
	if (p.rowsToInsert) {
		var before = p.beforeId && w.rows[p.beforeId] || w.b.firstChild;
		atTop = !p.beforeId;
		p.rowsToInsert.forEach(function (r) { w.b.insertBefore(gRow(w, r, add), before); });
	}
	(p.rowsToAppend || []).forEach(function (r) { w.b.append(gRow(w, r, add)); });
	(p.rowsToRemove || []).forEach(function (r) {
		var tr = w.rows[r.rowId];
		if (!tr) return;
		tr.remove();
		delete w.rows[r.rowId];
		if (w.sel == tr) w.sel = null;
	});
	(p.rowsToUpdate || []).forEach(function (r) { if (w.rows[r.rowId]) gRow(w, r); });
	if (atTop && sc.scrollTop > 0) sc.scrollTop += sc.scrollHeight - h;
	if (p.rowIdToSelect && w.rows[p.rowIdToSelect]) gSel(w, w.rows[p.rowIdToSelect], 0);
	if (p.setFocus == '1') sc.focus();
}
function gridControl_setFocus(p) { W(p).sc.focus(); }
function gridControl_markColumn(p) {
	var w = W(p);
	w.cols.forEach(function (c) {
		if (c.number == p.number) c.marked = '1'; else if (p.unmarkOthers == '1') c.marked = '0';
	});
	gridControl_Update({ fullControlName: p.fullControlName });
}

/* ---------- Menu (popupBegin and grid context menu) ---------- */
// optionString: "101 Punkt 101;102 -Punkt 102;|;-;100 Abbrechen;"  number, text; "-" before it = disabled,
// "+" before it = checked; "-" alone = separator line, "|" alone = new column.
function parseOptions(s) {
	return String(s || '').split(';').filter(function (e) { return e.trim(); }).map(function (e, i) {
		e = e.trim();
		if (e == '-' || e == '|') return { sep: e };
		var m = /^(-?\d+)\s*(.*)$/.exec(e), o = { n: m ? +m[1] : i + 1, t: m ? m[2] : e };
		while (/^[+-]/.test(o.t)) { o[o.t[0] == '+' ? 'chk' : 'dis'] = 1; o.t = o.t.slice(1); }
		return o;
	});
}
function menu(opts, x, y, cb) {
	menuClose();
	var bg = mk('div', 'menubg'), m = mk('div', 'menu'), col = mk('div');
	m.append(col);
	opts.forEach(function (o) {
		if (o.sep == '|') { col = mk('div'); m.append(col); return; }
		var b = mk(o.sep ? 'hr' : 'button', o.chk ? 'chk' : '');
		if (!o.sep) {
			b.type = 'button';
			b.textContent = o.t;
			b.disabled = !!o.dis;
			b.onclick = function () { menuClose(); cb(o.n); };
		}
		col.append(b);
	});
	bg.onclick = function (e) { if (e.target == bg) { menuClose(); cb(0); } };
	bg.append(m);
	document.body.append(bg);
	m.style.left = Math.max(0, Math.min(x, innerWidth - m.offsetWidth)) + 'px';
	m.style.top = Math.max(0, Math.min(y, innerHeight - m.offsetHeight)) + 'px';
	menuCb = cb;
	(m.querySelector('button:not(:disabled)') || m).focus();
}
function menuClose() { var e = document.querySelector('.menubg'); if (e) e.remove(); menuCb = null; }
var lastX = 40, lastY = 40;
function popupBegin(m) { menu(parseOptions(m.optionString), lastX, lastY, function (n) { post({ msg: 'onPopupMenuChoice', choice: String(n) }); }); }
function popupEnd() { menuClose(); }

/* ---------- Dialogs (007) ---------- */
function newFormCreated(m) {
	if (m.sessionId && m.sessionId != SID) return;
	if (top != window && top.shellOpen) top.shellOpen(m.dialogId);
	else if (!window.open(dlgUrl(m.dialogId), '_blank')) linkNote(dlgUrl(m.dialogId), 'Neuer Dialog');
}
function formClosed() { ended('Der Dialog wurde geschlossen.'); }
function modalBegin(m) {
	var o = mk('div', 'modal'), f = mk('iframe');
	o.id = 'm' + m.dialogId;
	f.src = dlgUrl(m.dialogId, { modal: 1 });
	o.append(f);
	document.body.append(o);
}
function modalEnd(m) { removeControl({ fullControlName: 'm' + m.dialogId }); }
function openHyperLink(m) {
	var href = m.href || '';
	if (/^iis\//i.test(href)) href = ROOT + href;
	if (m.download == '1') {
		var a = mk('a');
		a.href = href;
		a.download = m.fileName || '';
		document.body.append(a);
		a.click();
		a.remove();
	} else if (!window.open(href, m.inNewTab == '1' || m.isExtern == '1' ? '_blank' : 'craftsLink')) linkNote(href, m.fileName || href);
}
function showMessage(m) { (top.msgBox ? top : window).msgBox(m); }
function msgBox(m) {
	var o = mk('div', 'modal'), b = mk('div', 'msgbox'), h = mk('b'), t = mk('p'), ok = mk('button');
	h.textContent = m.title || 'Hinweis';
	t.textContent = m.text || '';
	ok.type = 'button';
	ok.textContent = 'OK';
	ok.onclick = function () { o.remove(); };
	b.append(h, t, ok);
	o.append(b);
	document.body.append(o);
	ok.focus();
}
function note(text) { var n = $('cr-note'); n.textContent = text; n.hidden = false; return n; }
function linkNote(href, text) {
	var n = note('Bitte \u00f6ffnen: '), a = mk('a');
	a.href = href;
	a.target = '_blank';
	a.textContent = text;
	a.onclick = function () { n.hidden = true; };
	n.append(a);
}

var H = {
	updateFormLayout, updateCommands, updateWaitCount, tabControl_selectPage, createControl, removeControl, containerControl_Initialize,
	labelControl_Initialize, labelControl_Update, groupBoxControl_Initialize, groupBoxControl_Update,
	editControl_Initialize, editControl_Update, textBoxControl_Initialize, textBoxControl_Update,
	pushButtonControl_Initialize, pushButtonControl_Update, iconButtonControl_Initialize, iconButtonControl_Update,
	checkBoxControl_Initialize, checkBoxControl_Update, radioButtonControl_Initialize, radioButtonControl_Update,
	comboBoxControl_Initialize, comboBoxControl_Update,
	webViewControl_Initialize, webViewControl_Update, webViewControl_Navigate, webViewControl_Invoke,
	gridControl_Initialize, gridControl_Update, gridControl_modifyRows, gridControl_setFocus, gridControl_markColumn,
	newFormCreated, formClosed, modalBegin, modalEnd, popupBegin, popupEnd, openHyperLink, showMessage
};

/* ---------- Start ---------- */
// Tab bar (topmost craftsPage.html in the browser): one iframe per dialog.
function shell() {
	var tabs = mk('div'), frames = mk('div'), list = {};
	tabs.id = 'cr-shelltabs';
	frames.id = 'cr-frames';
	document.body.className = 'shell';
	document.body.replaceChildren(tabs, frames);
	function act(d) { for (var k in list) { list[k].t.classList.toggle('on', k == d); list[k].f.hidden = k != d; } }
	window.shellOpen = function (d) {
		var t = mk('span', 'tab'), s = mk('span'), x = mk('button'), f = mk('iframe');
		s.textContent = '\u2026';
		x.textContent = '\u00d7';
		x.title = 'Schlie\u00dfen';
		x.onclick = function (e) { e.stopPropagation(); try { f.contentWindow.closeRequest(); } catch (ex) { shellClosed(d); } };
		t.onclick = function () { act(d); };
		t.append(s, x);
		f.src = dlgUrl(d);
		tabs.append(t);
		frames.append(f);
		list[d] = { t: t, s: s, f: f };
		act(d);
	};
	window.shellTitle = function (d, title) { if (list[d]) list[d].s.textContent = title || '\u2026'; };
	window.shellClosed = function (d) {
		var e = list[d];
		if (!e) return;
		e.t.remove();
		e.f.remove();
		delete list[d];
		var k = Object.keys(list);
		if (k.length) act(k[k.length - 1]);
		else frames.innerHTML = '<p class="end">Alle Dialoge sind geschlossen. <a href="login.html">Neu anmelden</a></p>';
	};
	shellOpen(DID);
}
function dialog() {
	document.body.innerHTML = '<div id="cr-bar"><span id="cr-ttl"></span><span id="cr-wait">Bitte warten \u2026</span>' +
		'<button type="button" id="cr-x" title="Schlie\u00dfen">\u00d7</button></div><div id="cr-cmds" hidden></div><div id="cr-tabs"></div>' +
		'<div id="bodySpace4toolBar" class="slot"></div><div id="cr-split" class="h"><div id="bodySpace4subForm" class="slot"></div>' +
		'<div id="bodySpace4grid" class="slot"></div></div><div id="cr-note" hidden></div>';
	if (!WV && parent != window && parent == top) document.body.classList.add('inshell');
	$('cr-x').onclick = closeRequest;
	document.addEventListener('mousedown', function (e) { lastX = e.clientX; lastY = e.clientY; }, true);
	document.addEventListener('keydown', function (e) {
		var k = e.key, c = e.ctrlKey;
		if (k == 'Escape' && menuCb) { var cb = menuCb; menuClose(); cb(0); }
		else if (k == 'Escape' && Q.get('modal')) closeRequest();
		else if (c && k == 'Enter') postEvent('OnCmdAccept');
		else if (c && (k == 's' || k == 'S')) postEvent('OnCmdSave');
		else if (c && (k == 'p' || k == 'P')) postEvent('OnCmdPrint');
		else if (k == 'F3') postEvent('OnCmdSearch');
		else return;
		e.preventDefault();
	});
	if (WV) {
		DID = String(100000 + Math.floor(Math.random() * 900000));
		chrome.webview.addEventListener('message', function (e) { dispatch(typeof e.data == 'string' ? JSON.parse(e.data) : e.data); });
	} else {
		addEventListener('pagehide', function () {
			// the loop of a modal dialog in the host ends only on closeRequested
			if (!isClosed) navigator.sendBeacon(url('app'), JSON.stringify({ msg: Q.get('modal') ? 'closeRequested' : 'webSiteClosing', target: 'app:' + DID }));
		});
		poll();
	}
	post({ msg: 'webSiteInit' });
	post({ msg: 'webSiteReady' });
}
if (!WV && !DID) location.replace('login.html');
else if (!WV && !Q.get('frame')) shell();
else dialog();
