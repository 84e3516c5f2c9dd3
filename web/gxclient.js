// Stand-in for GeneXus's browser client, written from this project's callers (the event protocol is in README.md).
// It keeps the page's hidden values and the event metadata of each object (by prefix), posts each
// event (fetch, form-urlencoded: _EventName, _EventPrefix, GX_CMP_OBJS, the iparms) to the page's own
// address, and applies the JSON answer: values, props, messages, components, ucmethods, popup, return.
(function () {
  'use strict';
  if (window.gx) return; // loaded once
  var states = {};        // prefix -> {prefix, object, events: {name: {handler, iparms, oparms}}}
  var values = {};        // hidden field name -> value
  var popupReturn = null; // {prefix, returns} of the popup this page opened

  function each(list, fn) { Array.prototype.forEach.call(list, fn); }
  function byName(name) { return document.querySelectorAll('[name="' + name + '"]'); }
  function uc(name) { return document.querySelector('[data-gx-name="' + name + '"]'); }
  function off(v) { return v === '0' || v === 'false'; }

  function control(name) { // the visible control of a form name, if any
    var l = byName(name);
    for (var i = 0; i < l.length; i++) if (l[i].type !== 'hidden') return l[i];
    return null;
  }

  function read(name) {
    var el = control(name);
    if (el) return el.type === 'checkbox' ? (el.checked ? 'true' : 'false') : el.value;
    return values[name] !== undefined ? values[name] : '';
  }

  function setValue(name, v) {
    v = v === null || v === undefined ? '' : String(v);
    values[name] = v;
    each(byName(name), function (el) {
      if (el.type === 'checkbox') el.checked = v === 'true';
      else if (el.type !== 'file') el.value = v;
    });
  }

  function readProp(id, prop) {
    var u = uc(id), el = u || document.getElementById(id);
    if (!el) return '';
    if (u || ['Visible', 'Enabled', 'Caption', 'Class'].indexOf(prop) < 0) return el.getAttribute('data-prop-' + prop.toLowerCase()) || '';
    if (prop === 'Visible') return el.style.display === 'none' ? '0' : '1';
    if (prop === 'Enabled') return el.disabled || el.readOnly ? '0' : '1';
    if (prop === 'Caption') return el.type === 'button' ? el.value : el.textContent;
    return el.className;
  }

  function setProp(id, prop, v) {
    var u = uc(id), el = u || document.getElementById(id);
    if (!el) return;
    if (prop === 'Visible') el.style.display = off(v) ? 'none' : '';
    else if (u) el.setAttribute('data-prop-' + prop.toLowerCase(), v);
    else if (prop === 'Enabled') {
      if (el.tagName === 'INPUT' && ['button', 'checkbox', 'radio', 'file'].indexOf(el.type) < 0) el.readOnly = off(v);
      else el.disabled = off(v);
    } else if (prop === 'Caption') {
      if (el.type === 'button') el.value = v; else el.textContent = v;
    } else if (prop === 'Class') el.className = v;
    else if (prop === 'TitleCaption') {
      var l = document.querySelector('label[for="' + id + '"]');
      if (l) l.textContent = v;
    } else if (prop === 'Values' && el.tagName === 'SELECT') {
      var d = JSON.parse(v);
      el.innerHTML = '';
      d.v.forEach(function (o) {
        var opt = document.createElement('option');
        opt.value = o[0];
        opt.textContent = o[1];
        el.appendChild(opt);
      });
      el.value = d.s;
    } else el.setAttribute('data-prop-' + prop.toLowerCase(), v);
  }

  // The longest known prefix of id whose object has the event evtOf(rest of id).
  function owner(id, evtOf) {
    var best = null;
    Object.keys(states).forEach(function (p) {
      if (id.indexOf(p) === 0 && states[p].events[evtOf(id.substr(p.length))] && (best === null || p.length > best.length)) best = p;
    });
    return best;
  }

  function validEvent(fld) { return fld.charAt(0) === 'v' ? 'VALIDV_' + fld.substr(1) : 'VALID_' + fld; }

  function fldOf(prefix, av) {
    var ev = states[prefix] ? states[prefix].events : {}, found = null;
    Object.keys(ev).forEach(function (k) {
      ['iparms', 'oparms'].forEach(function (w) {
        (ev[k][w] || []).forEach(function (p) { if (p.av === av && p.fld) found = p.fld; });
      });
    });
    if (found) return found;
    var m = /^(AV|A)[0-9]+(.+)$/.exec(av);
    return m ? (m[1] === 'AV' ? 'v' : '') + m[2].toUpperCase() : null;
  }

  function messageArea(prefix) {
    var area = document.getElementById(prefix + 'gxErrorViewer') || document.getElementById('gxErrorViewer');
    if (!area) {
      area = document.createElement('div');
      area.id = 'gxErrorViewer';
      document.body.insertBefore(area, document.body.firstChild);
    }
    return area;
  }

  function clearMessages(prefix) { messageArea(prefix).innerHTML = ''; }

  function showMessages(prefix, msgs) {
    var area = messageArea(prefix);
    msgs.forEach(function (m) {
      var d = document.createElement('div');
      d.textContent = m.text;
      if (m.type === 1) d.style.color = '#b00';
      area.appendChild(d);
    });
  }

  function fire(evt, prefix, validFld) {
    var st = states[prefix], m = st && st.events[evt];
    if (!m) return Promise.resolve();
    var body = new URLSearchParams(), objs = {};
    try { objs = JSON.parse(values.GX_CMP_OBJS || '{}'); } catch (e) { objs = {}; }
    Object.keys(states).forEach(function (p) { if (p) objs[p] = states[p].object; });
    body.set('_EventName', evt);
    body.set('_EventPrefix', prefix);
    body.set('GX_CMP_OBJS', JSON.stringify(objs));
    (m.iparms || []).forEach(function (p) {
      if (p.fld) {
        body.set(prefix + p.fld, read(prefix + p.fld));
        if (p.hsh) body.set(prefix + 'gxhash_' + p.fld, values[prefix + 'gxhash_' + p.fld] || '');
      } else if (p.ctrl && p.prop) body.set(prefix + p.ctrl + '_' + p.prop, readProp(prefix + p.ctrl, p.prop));
      else if (p.av && p.av.indexOf('cmbav') === 0) {
        var n = prefix + 'v' + p.av.substr(5).toUpperCase();
        body.set(n, read(n));
      }
    });
    if (validFld) body.set(prefix + validFld, read(prefix + validFld));
    return fetch(location.href, {
      method: 'POST', credentials: 'same-origin', body: body.toString(),
      headers: { 'Content-Type': 'application/x-www-form-urlencoded; charset=UTF-8' }
    }).then(function (r) {
      return r.text().then(function (t) { return apply(prefix, r.status, t); });
    }, function (e) { showMessages(prefix, [{ text: String(e), type: 1 }]); });
  }

  function apply(prefix, status, text) {
    var a = null;
    try { a = JSON.parse(text); } catch (e) { a = null; }
    if (status !== 200 || !a) {
      showMessages(prefix, [{ text: (a && a.error) || ('Error ' + status), type: 1 }]);
      return;
    }
    Object.keys(a.values || {}).forEach(function (k) { setValue(k, a.values[k]); });
    (a.props || []).forEach(function (p) { setProp(p.id, p.prop, p.value); });
    Object.keys(a.components || {}).forEach(function (id) {
      var el = document.getElementById(id);
      if (el) { el.innerHTML = a.components[id]; scan(el); }
    });
    showMessages(prefix, a.messages || []);
    (a.ucmethods || []).forEach(function (u) {
      var el = document.getElementById(u.id);
      if (el && u.method === 'StartUpload') upload(el, el.querySelector('input[type=file]').files);
    });
    if (a.popup) {
      popupReturn = { prefix: prefix, returns: a.popup.returns || [] };
      window.open(a.popup.url, '_blank');
    }
    if (a['return']) popupDone(a['return']);
    if (a.redirect) location.href = a.redirect;
    return Promise.all((a.refresh || []).map(function (p) { return fire('REFRESH', p); }));
  }

  // A popup's answer came with its return values: the opener gets them and the popup closes.
  function popupDone(vals) {
    if (window.opener && window.opener.gxPopupReturn) window.opener.gxPopupReturn(vals);
    window.close();
  }

  // Called by the popup this page opened: set the named returns, then refresh that object.
  window.gxPopupReturn = function (vals) {
    var pr = popupReturn;
    popupReturn = null;
    if (!pr) return;
    pr.returns.forEach(function (av, i) {
      var fld = fldOf(pr.prefix, av);
      if (fld) setValue(pr.prefix + fld, vals[i]);
    });
    clearMessages(pr.prefix);
    fire('REFRESH', pr.prefix);
  };

  // FileUpload: posts the chosen files to gxupload.aspx, puts the answer into the first iparm of
  // <UC>.UPLOADCOMPLETE and fires it.
  function upload(container, files) {
    if (!files || !files.length) return Promise.resolve();
    var fd = new FormData(), status = container.querySelector('.gx-upload-status');
    each(files, function (f) { fd.append('file', f); });
    if (status) status.textContent = '...';
    return fetch('gxupload.aspx', { method: 'POST', body: fd, credentials: 'same-origin' }).then(function (r) {
      return r.json().then(function (j) { if (!r.ok) throw new Error(j.error || r.status); return j; });
    }).then(function (list) {
      if (status) status.textContent = list.map(function (f) { return f.Name + (f.Extension ? '.' + f.Extension : ''); }).join(', ');
      container.querySelector('input[type=file]').value = '';
      var name = container.getAttribute('data-gx-name');
      var prefix = owner(name, function (rest) { return rest + '.UPLOADCOMPLETE'; });
      if (prefix === null) return;
      var evt = name.substr(prefix.length) + '.UPLOADCOMPLETE', first = (states[prefix].events[evt].iparms || [])[0];
      if (first && first.fld) setValue(prefix + first.fld, JSON.stringify(list));
      return fire(evt, prefix);
    }).catch(function (e) {
      if (status) status.textContent = '';
      showMessages('', [{ text: 'Upload: ' + e.message, type: 1 }]);
    });
  }

  function onButton(e) {
    var el = e.currentTarget, evt = el.getAttribute('data-gx-event');
    var prefix = owner(el.id, function () { return evt; });
    if (prefix === null) return;
    clearMessages(prefix);
    if (/1$/.test(states[prefix].events[evt].handler || '')) { // browser-side event: its confirm panel
      var panel = uc(prefix + 'DVELOP_CONFIRMPANEL_' + el.id.substr(prefix.length));
      if (panel) panel.style.display = '';
      return;
    }
    fire(evt, prefix);
  }

  function onChange(e) {
    var el = e.currentTarget, id = el.id || el.name;
    var prefix = owner(id, validEvent);
    if (prefix === null) return;
    clearMessages(prefix);
    fire(validEvent(id.substr(prefix.length)), prefix, id.substr(prefix.length));
  }

  function initUc(el) {
    var type = el.getAttribute('data-gx-uc');
    if (type === 'fileupload') {
      var input = el.querySelector('input[type=file]');
      input.addEventListener('change', function () {
        if (el.getAttribute('data-prop-autoupload') === 'true') { clearMessages(''); upload(el, input.files); }
      });
    } else if (type === 'dvelop.gxbootstrap.panel_al') {
      var body = document.getElementById(el.id + 'Body');
      if (body) { el.appendChild(body); body.style.display = ''; }
    } else if (type === 'dvelop.gxbootstrap.confirmpanel') {
      each(el.querySelectorAll('[data-gx-confirm]'), function (b) {
        b.addEventListener('click', function () {
          var name = el.getAttribute('data-gx-name'), prefix = owner(name, function (rest) { return rest + '.CLOSE'; });
          el.setAttribute('data-prop-result', b.getAttribute('data-gx-confirm'));
          el.style.display = 'none';
          if (prefix !== null) fire(name.substr(prefix.length) + '.CLOSE', prefix);
        });
      });
    }
  }

  function once(el, key, fn) {
    if (el[key]) return;
    el[key] = true;
    fn(el);
  }

  function scan(root) {
    each(root.querySelectorAll('input.gx-state'), function (el) {
      try { var s = JSON.parse(el.value); states[s.prefix] = s; } catch (e) { /* not a state */ }
    });
    each(root.querySelectorAll('input[type=hidden][name]'), function (el) { values[el.name] = el.value; });
    each(root.querySelectorAll('[data-gx-event]'), function (el) {
      once(el, 'gxClick', function () { el.addEventListener('click', onButton); });
    });
    each(root.querySelectorAll('input:not([type=hidden]):not([type=button]):not([type=file]), select, textarea'), function (el) {
      once(el, 'gxChange', function () { el.addEventListener('change', onChange); });
    });
    each(root.querySelectorAll('[data-gx-uc]'), function (el) { once(el, 'gxUc', initUc); });
  }

  function init() {
    document.addEventListener('submit', function (e) { e.preventDefault(); }, true);
    scan(document);
    if (window.gxReturnValues) popupDone(window.gxReturnValues);
  }

  window.gx = { fire: fire, states: states, values: values };
  if (document.readyState === 'loading') document.addEventListener('DOMContentLoaded', init);
  else init();
}());
