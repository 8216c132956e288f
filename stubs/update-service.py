#!/usr/bin/env python3
"""Stand-in for the vendor's update service: a small HTTP server on 127.0.0.1 at the port given that answers
the UpdateCheck SOAP call (document/literal, namespace http://svc.caltalix.net/) with the product's latest
release from releases.txt beside it; an unknown product gets a SOAP fault."""
import http.server
import os
import sys
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape

NS = "http://svc.caltalix.net/"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
FIELDS = ["VersionID", "VersionString", "Size", "Detail", "ReleaseDate"]
RELEASES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "releases.txt")


def latest_release(product_id):
    with open(RELEASES, encoding="utf-8") as releases:
        for line in releases:
            parts = line.rstrip("\n").split("\t")
            if not line.startswith("#") and len(parts) == 6 and parts[0] == product_id:
                return dict(zip(FIELDS, parts[1:]))
    return None


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s</soap:Body>'
            '</soap:Envelope>' % (SOAP, body)).encode("utf-8")


class Handler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        request = ET.fromstring(self.rfile.read(int(self.headers.get("Content-Length", 0))))
        call = request.find("{%s}Body/{%s}UpdateCheck" % (SOAP, NS))
        product = call[0].text.strip() if call is not None and len(call) else ""
        release = latest_release(product)
        if release is None:
            status, body = 500, ('<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Unknown product: %s'
                                 '</faultstring><detail /></soap:Fault>' % escape(product))
        else:
            fields = "".join("<%s>%s</%s>" % (name, escape(release[name]), name) for name in FIELDS)
            status, body = 200, ('<UpdateCheckResponse xmlns="%s"><UpdateCheckResult>%s</UpdateCheckResult>'
                                 '</UpdateCheckResponse>' % (NS, fields))
        data = envelope(body)
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    http.server.HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
