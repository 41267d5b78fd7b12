#!/usr/bin/env python3
"""Stand-in for the launcher's update publisher: writes a signed feed.json into stubs/download/.

The manifest names the new launcher (copied beside feed.json) and carries src/launcher.json as its
client settings; it is signed with ECDSA P-256 and SHA-256 by the key in feed-key.pem, the
signature given as r then s in base64, inside the format-1 envelope that Updater.Verify reads.

    python3 stubs/make_feed.py <launcher exe> <version> [sequence]
"""
import base64
import hashlib
import json
import os
import shutil
import sys

from cryptography.hazmat.primitives import hashes, serialization
from cryptography.hazmat.primitives.asymmetric import ec
from cryptography.hazmat.primitives.asymmetric.utils import decode_dss_signature


def main():
    exe, version = sys.argv[1], sys.argv[2]
    sequence = int(sys.argv[3]) if len(sys.argv) > 3 else 1
    here = os.path.dirname(os.path.abspath(__file__))
    download = os.path.join(here, "download")
    with open(os.path.join(here, "..", "src", "launcher.json"), encoding="utf-8") as f:
        client = json.load(f)
    with open(exe, "rb") as f:
        data = f.read()
    name = os.path.basename(exe)
    shutil.copyfile(exe, os.path.join(download, name))
    manifest = json.dumps({
        "sequence": sequence,
        "launcher": {"version": version, "file": name, "sha256": hashlib.sha256(data).hexdigest(), "size": len(data)},
        "client": client,
    })
    with open(os.path.join(here, "feed-key.pem"), "rb") as f:
        key = serialization.load_pem_private_key(f.read(), None)
    r, s = decode_dss_signature(key.sign(manifest.encode(), ec.ECDSA(hashes.SHA256())))
    signature = base64.b64encode(r.to_bytes(32, "big") + s.to_bytes(32, "big")).decode()
    with open(os.path.join(download, "feed.json"), "w", encoding="utf-8") as f:
        json.dump({"format": 1, "manifest": manifest, "signature": signature}, f)


if __name__ == "__main__":
    main()
