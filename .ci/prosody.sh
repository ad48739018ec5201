#!/bin/bash
# Starts Debian's prosody on 127.0.0.4:5222 (no TLS, plain SASL) with alice/secret1 and bob/secret2, for the
# Google Talk and Jabber jobs. Installs prosody when missing. Does nothing when the port is already open.
P=/tmp/syralin-prosody
up() { (echo > /dev/tcp/127.0.0.4/5222) 2>/dev/null; }
up && exit 0
if ! command -v prosody >/dev/null; then
  export DEBIAN_FRONTEND=noninteractive
  timeout 600 apt-get install -y -qq prosody >/dev/null 2>&1 || { timeout 300 apt-get update -qq; timeout 600 apt-get install -y -qq prosody >/dev/null; } || exit 1
  # The package's own service (all interfaces) would take port 5222.
  /etc/init.d/prosody stop >/dev/null 2>&1 || true
fi
mkdir -p $P/data
cat > $P/prosody.cfg.lua <<CFG
pidfile = "$P/prosody.pid"; data_path = "$P/data"; certificates = "$P"
interfaces = { "127.0.0.4" }; c2s_ports = { 5222 }; s2s_ports = { }
modules_enabled = { "roster"; "saslauth"; "disco"; "ping" }; modules_disabled = { "s2s"; "tls" }
c2s_require_encryption = false; allow_unencrypted_plain_auth = true; authentication = "internal_plain"
log = { info = "$P/prosody.log"; error = "$P/prosody.err" }
VirtualHost "127.0.0.4"
CFG
run=""
if [ "$(id -u)" = 0 ]; then chown -R prosody:prosody $P; run="runuser -u prosody --"; fi
timeout 30 prosodyctl --config $P/prosody.cfg.lua register alice 127.0.0.4 secret1 </dev/null >/dev/null 2>&1
timeout 30 prosodyctl --config $P/prosody.cfg.lua register bob 127.0.0.4 secret2 </dev/null >/dev/null 2>&1
setsid $run prosody --config $P/prosody.cfg.lua -F </dev/null >/dev/null 2>&1 &
for i in $(seq 100); do up && exit 0; sleep 0.1; done
echo "prosody did not open 127.0.0.4:5222 (see $P/prosody.err)" >&2
exit 1
