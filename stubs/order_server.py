#!/usr/bin/env python3
"""Stand-in for the order server that the program polls (standard library only).

POST /orderList answers the orders of a JSON file, read anew at each request, so an order added
to the file shows at the next poll. POST /orderState with the form fields orderId and state sets
that order's state and writes the file back.

Usage: python3 stubs/order_server.py [port] [orders file]   (defaults: 8080, stubs/orders.json)
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
ORDERS = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(__file__), "orders.json")


def read_orders():
    with open(ORDERS, encoding="utf-8") as f:
        return json.load(f)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode("utf-8")).items()}
        if self.path == "/orderList":
            self.answer({"resultCode": "0000", "resultMsg": "정상", "orderList": read_orders()})
        elif self.path == "/orderState":
            self.answer(self.set_state(form.get("orderId"), form.get("state")))
        else:
            self.send_error(404)

    def set_state(self, order_id, state):
        try:
            state = int(state)
        except (TypeError, ValueError):
            return {"resultCode": "9001", "resultMsg": "주문상태가 숫자가 아닙니다 [%s]" % state}
        orders = read_orders()
        for order in orders:
            if str(order["orderId"]) == order_id:
                order["state"] = state
                with open(ORDERS, "w", encoding="utf-8") as f:
                    json.dump(orders, f, ensure_ascii=False, indent=2)
                return {"resultCode": "0000", "resultMsg": "정상"}
        return {"resultCode": "9002", "resultMsg": "주문을 찾을 수 없습니다 [%s]" % order_id}

    def answer(self, body):
        data = json.dumps(body, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    HTTPServer(("localhost", PORT), Handler).serve_forever()
